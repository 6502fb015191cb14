/*
 * Branch version of the forward push and return. The camera moves along its start forward by
 * distance over toDelta seconds, waits until backTime, and returns at distance / backDelta per
 * second. The Render after the final return step frees the face strategy and reports done.
 */
using UnityEngine;

namespace Game.Brivotra
{
	public class ZoomCameraStrategyC : ICameraBranchStrategy 
	{
	    private float m_fltToSpeed;
	    private float m_fltBackSpeed;
        private float m_fltBackStartT;
        private float m_fltToDelta;
        private float m_distance;
        private float m_fltRange;
        private float m_fltTime;
	    private Vector3 m_cameraHeader;
        private bool m_bEnd;


        public ZoomCameraStrategyC(float toDelta, float backTime, float backDelta, float distance)
		{
			m_fltToDelta = toDelta;
		    m_fltToSpeed = distance/toDelta;
		    m_fltBackSpeed = distance/backDelta;
		    m_fltBackStartT = backTime;
		    m_distance = distance;
		}
		

		public void Start(ref FakeBranchCamera fakeCamera, float curTimer)
		{
            m_fltRange = 0;
            NxSpriteObj spriteObj = SceneManager.Instance.player;
		    m_cameraHeader = fakeCamera.forward.normalized;

		}

        public void OnProcess(FakeBranchCamera fakeCamera, float curTimer, float tick)
		{
		    
        }

		public bool Render(ref FakeBranchCamera fakeCamera, float curTimer, float tick)
		{
			if (m_bEnd)
		    {
		        CameraManager.Instance.FreeFaceStrategy(15.0f);
                return true;
            }
		    m_fltTime += tick;
		    if (m_fltToDelta >= m_fltTime)
		    {
		        float dis = m_fltToSpeed*tick;
		        // m_fltRange sums the steps actually taken, which can differ from distance because
		        // the push stops on a frame boundary.
		        m_fltRange += dis;
                fakeCamera.position = fakeCamera.position + m_cameraHeader * dis;
		    }
		    else if (m_fltBackStartT <= m_fltTime)
		    {
		        float dis = m_fltBackSpeed*tick;
                // When the remaining offset is smaller than one return step, only that remainder
                // is removed and the end flag is set, so completion is reported one frame later.
                if (Mathf.Abs(m_fltRange) < Mathf.Abs(dis))
                {
                    m_bEnd = true;
                    fakeCamera.position = fakeCamera.position - m_cameraHeader * m_fltRange;
                    m_fltRange = 0;
		        }
                else
                {
                    m_fltRange -=  dis;
                    fakeCamera.position = fakeCamera.position - m_cameraHeader * dis;
                }
		    }

            return false;
        }
		
		public void End()
		{
			
		}
	}
}
