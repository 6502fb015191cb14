/*
 * Defines integer codes for the auto-fight kinds, and AutoMVo, which carries the auto-fight flags
 * and the active pattern between PlayerRobotLogic and its states.
 */
using UnityEngine;

namespace Game.Brivotra
{
	public class RobotAutoType
	{
		public const int Fight = 1;
		public const int Pass = 2;
		public const int Hangup = 3;
        public const int Task = 4;
        public const int Navi = 5;
	}

	public class AutoMVo : LogicMVo
	{
		private bool            			m_partternChange;
		private bool            			m_bResetFind;
		private bool            			m_bResetFindNextFrame = false;
		private bool            			m_bDelayStart = false;
		/// <summary>
		/// Defaults to true, so auto-fight picks the nearest target unless this is cleared before
		/// the Auto state starts.
		/// </summary>
		private bool       					m_findClosest = true;	// 是否寻找最近的目标
		private IAutoPattern    			m_pattern;
		private bool        				m_bAutoOpen;

        public AutoMVo(BasicObjLogic logic):base(logic){}

        public bool partternChange
        {
        	get{return m_partternChange;}
			set{m_partternChange = value;}
        }

		public IAutoPattern pattern
		{
			get{return m_pattern;}
			// Assigning a pattern first calls OnEnd on the one it replaces, so swapping patterns
			// finishes the old one.
			set
			{
				if(null != m_pattern)
				{
					m_pattern.OnEnd();
				}
				m_pattern = value;
			}
		}

		/// <summary>
		/// RobotAutoState reads this to keep running, and RobotHandleState takes over when it is
		/// false.
		/// </summary>
		public bool bAutoOpen
		{
			set
			{
				m_bAutoOpen = value;
			}
			get
			{
				return m_bAutoOpen;
			}
		}

        public bool bResetFind 
        {
        	get{return m_bResetFind;}
        	set{m_bResetFind = value;}
        }

        public bool bResetFindNextFrame 
        {
        	get{return m_bResetFindNextFrame;}
        	set{m_bResetFindNextFrame = value;}
        }

        public bool findClosest
        {
        	get{return m_findClosest;}
        	set{m_findClosest = value;}
        }

        public bool bDelayStart
        {
        	get{return m_bDelayStart;}
        	set{m_bDelayStart = value;}
        }
	}
}
