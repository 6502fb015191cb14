/*
 * Branch camera effect that pushes the camera along a horizontal heading by a set distance, waits,
 * pulls it back by the same distance and then reports done. Each Render adds a per-frame delta to
 * the camera's position instead of setting an absolute one, so other motion on the camera is kept.
 */
using UnityEngine;
namespace Game.Brivotra
{
	public class RushCameraStrategy : ICameraBranchStrategy 
	{
		private bool m_binverse;
		private float m_speedTo;
		private float m_speedBack;
		private float m_length;
		private float m_range;
		private float m_fltBackStartT;
		private float m_fltTime;
		private Vector2 m_header;
		
		public RushCameraStrategy(float toDuration, float backStartT, float backDuration , float range, Vector2 header)
		{
			m_header = header;
			m_range= range;
			// Speeds are in units per second; range 2 with toDuration 0.5 gives 4, so a tick of
			// 0.1 moves 0.4.
			m_speedTo = range / toDuration;
			m_speedBack = range / backDuration;
			m_fltBackStartT = backStartT;
			m_length = 0;
			m_fltTime = 0;
		}
		
		public void Start(ref FakeBranchCamera fakeCamera, float curTime)
		{
		    
		}

        public void End()
        {
        }

        public void OnProcess(FakeBranchCamera fakeCamera, float curTimer, float tick)
	    {
	        
	    }

	    public bool Render(ref FakeBranchCamera fakeCamera, float curTimer, float tick)
		{
		    m_fltTime += tick;
		    if (m_binverse == false)
		    {
		        // The step that would pass the range moves only the remaining distance and
		        // switches to the return phase.
		        if (m_length + m_speedTo*tick > m_range)
		        {
		            Vector2 offset = m_header.normalized*(m_range -m_length);
		            fakeCamera.position = fakeCamera.position + new Vector3(offset.x, 0, offset.y);
		            m_length = m_range;
		            m_binverse = true;
		        }
		        else
		        {
		            Vector2 offset = m_header.normalized * m_speedTo *tick;
		            fakeCamera.position = fakeCamera.position + new Vector3(offset.x, 0, offset.y);
                    m_length += m_speedTo * tick;
		        }
		    }
		    else
		    {
		        // m_fltTime counts from the first Render, so the return waits until backStartT has
		        // passed, or starts at once if the push ran past it.
		        if (m_fltTime >= m_fltBackStartT)
		        {
                    if (m_length - m_speedBack * tick < 0)
                    {
                        // The last step removes exactly what is left, landing back at the starting
                        // offset before returning true.
                        Vector2 offset = m_header.normalized * m_length;
                        fakeCamera.position = fakeCamera.position - new Vector3(offset.x, 0, offset.y);
                        m_length = 0;
                        return true;
                    }
                    else
                    {
                        Vector2 offset = m_header.normalized * m_speedBack * tick;
                        fakeCamera.position = fakeCamera.position - new Vector3(offset.x, 0, offset.y);
                        m_length -= (m_speedBack)*tick;
                    }
                }
		    }

            return false;
		}
	}
}
