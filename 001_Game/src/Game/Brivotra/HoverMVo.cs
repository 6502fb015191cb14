/*
 * Holds mutable hover data shared by the force and gravity states: vertical speed, height and
 * gravity. The constructor always replaces the 48 field default with its argument.
 */
namespace Game.Brivotra
{
	public class HoverMVo
	{
		private float 		m_fltHoverSpeed;
		private float 		m_fltHoverHeight;
		private float   	m_fltGraivty 	= 48f;

		public HoverMVo (float fltGraivty)
		{
			m_fltGraivty = fltGraivty;
		}

		public float fltGraivty
		{
			get{return m_fltGraivty;} 
			set{m_fltGraivty = value;}
		}

		public float fltHoverSpeed
		{
			get{ return m_fltHoverSpeed; }
			set{  m_fltHoverSpeed = value; }
		}
        

		public float fltHoverHeight
		{
			get{ return m_fltHoverHeight; }
			set{  m_fltHoverHeight = value; }
		}
	}
}
