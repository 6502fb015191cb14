/*
 * Branch camera effect that bobs the camera up and down from its starting position for a set
 * duration.
 */
using UnityEngine;
namespace Game.Brivotra
{
	public class ShakeCameraStrategy : ICameraBranchStrategy 
	{
		
		private float m_elapseTime;
		private float m_duration;
		private float m_range;
	    private float m_fltDis;
		private Vector3 m_startPos;
        private float m_speed = 2.0f;
		
		public ShakeCameraStrategy(float duration, float range)
		{
			m_duration = duration;
			m_range = range;
		}
		
		public void Start(ref FakeBranchCamera fakeCamera, float curTime)
		{
            m_startPos = fakeCamera.position;
		}
		
		public void End()
		{
			
		}

        public void OnProcess(FakeBranchCamera fakeCamera, float curTimer, float tick)
	    {
	       
	    }

		public bool Render(ref FakeBranchCamera fakeCamera, float curTimer, float tick)
		{
			m_elapseTime += tick;
			if (m_elapseTime > m_duration)
			{
			    return true;
			}
            // The direction flips only after the offset has passed the range, so the swing
            // overshoots by up to one step of 2 * tick.
            if (Mathf.Abs(m_fltDis) > m_range)
			{
			    m_speed = -m_speed;
			}
            m_fltDis += m_speed * tick;

            // The position is set absolutely from the start point, so only the vertical offset
            // varies.
            fakeCamera.position = m_startPos + Vector3.up * m_fltDis;
            return false;
		}
	}
}
