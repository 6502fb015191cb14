/*
 * Branch camera effect that circles the camera around its starting position, in the plane facing
 * its forward direction. The radius grows from zero to the range at half time and then shrinks
 * back to zero.
 */
using UnityEngine;
namespace Game.Brivotra
{
	public class DramaShakeCameraStrategy : ICameraBranchStrategy 
	{
		private float m_elapseTime;
		private float m_duration;
		private float m_range;
		private Vector3 m_startPos;
		private Vector3 m_forward;
		private bool m_isClockWise;
		private Vector3 m_samplePos = new Vector3();
		private float m_speed = 50f;

        public DramaShakeCameraStrategy(float duration, float range, bool isClockWise = true)
		{
            // The negated test also catches NaN; the small floor keeps the divisions in Render
            // from dividing by zero.
            if (!(duration > 0))
            {
                duration = 0.001f;
            }
			m_duration = duration;
			m_range= range;
			m_isClockWise = isClockWise;
		}
		
		public void Start(ref FakeBranchCamera fakeCamera, float curTime)
		{
            m_startPos = fakeCamera.position;
			m_forward = fakeCamera.forward;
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
			float f = Mathf.Clamp01(m_elapseTime/m_duration);
			float t;
			// t falls from 1 to 0 over the first half and rises back to 1 over the second, so 1 -
			// t peaks at the midpoint; with duration 2 and 0.5 s elapsed, t is 0.5 and the radius
			// is half the range.
			if (m_elapseTime < m_duration*0.5f)
			{
			    t = Mathf.Clamp01((m_duration*0.5f - m_elapseTime)/(m_duration*0.5f));
			}
			else
			{
			    t = Mathf.Clamp01((m_elapseTime-m_duration*0.5f)/(m_duration*0.5f));
			}
			// The angle reaches PI * 0.5 * 50, which is 25 PI or 12.5 turns, over the whole
			// duration.
			m_samplePos.x = Mathf.Cos(f*Mathf.PI*0.5f*m_speed)*m_range*(1-t);
			m_samplePos.y = Mathf.Sin(f * Mathf.PI*0.5f * m_speed) * m_range *(1-t);
			m_samplePos.z = 0;
		    // Rotates the flat circle so it lies across the camera's current forward direction.
		    m_samplePos = Quaternion.FromToRotation(Vector3.forward, fakeCamera.forward)*m_samplePos;
			fakeCamera.position = m_startPos + m_samplePos;
            return false;
		}
	}
}
