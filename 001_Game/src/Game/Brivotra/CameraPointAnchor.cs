/*
 * Keeps a fixed offset from the main camera on each read, with identity rotation; camera (0,10,-5)
 * with offsets (0,-2,3) gives (0,8,-2).
 */
using UnityEngine;

namespace Game.Brivotra
{
	public class CameraPointAnchor : BasicModelAnchor
	{
		private float m_xDis = 0;
		private float m_yDis = 0;
		private float m_zDis = 0;

		public CameraPointAnchor(float x_dis, float y_dis, float z_dis)
		{
			m_xDis = x_dis;
			m_yDis = y_dis;
			m_zDis = z_dis;
		}
		public override Vector3 position
		{
			get
			{
				Vector3 pos = Camera.main.transform.position;
				return new Vector3(pos.x + m_xDis, Camera.main.transform.position.y + m_yDis, Camera.main.transform.position.z + m_zDis);
			}
		}
		public override Quaternion rotation
		{
			get
			{
				return Quaternion.identity;
			}
		}

		public override AnchorMoment frameType
		{
			get { return AnchorMoment.CurFrame; }
		}
	}
}
