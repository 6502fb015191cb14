/*
 * Truck camera effect that moves the camera along its forward direction captured at Start, holds,
 * then moves it back by the same net distance. On every later Render it asks CameraManager to free
 * the face strategy. m_fltRange tracks the net offset, so the return lands exactly where the push
 * began.
 */
using UnityEngine;

namespace Game.Brivotra
{
	public class ZoomCameraStrategyB : ICameraTruckStrategy 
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


		public ZoomCameraStrategyB(float toDelta, float backTime, float backDelta, float distance)
		{
			m_fltToDelta = toDelta;
		    // With distance 3 and toDelta 0.5, the push runs at 6 units per second, which is 0.6
		    // per frame at a tick of 0.1.
		    m_fltToSpeed = distance/toDelta;
		    m_fltBackSpeed = distance/backDelta;
		    m_fltBackStartT = backTime;
		    m_distance = distance;
		}
		

		public void Start(ref FakeTruckCamera fakeCamera, float curTimer)
		{
            m_fltRange = 0;
            NxSpriteObj spriteObj = SceneManager.Instance.player;
		    m_cameraHeader = fakeCamera.forward.normalized;

		}

        public void OnProcess(FakeTruckCamera fakeCamera, float curTimer, float tick)
		{
		    
        }

		public void Render(ref FakeTruckCamera fakeCamera, float curTimer, float tick)
		{
			if (m_bEnd)
		    {
		        CameraManager.Instance.FreeFaceStrategy(15.0f);
		        return;
		    }
		    m_fltTime += tick;
		    // Time advances before the test, so the frame whose time passes toDelta is the first
		    // without a push; between toDelta and backTime nothing moves.
		    if (m_fltToDelta >= m_fltTime)
		    {
		        float dis = m_fltToSpeed*tick;
		        m_fltRange += dis;
                fakeCamera.position = fakeCamera.position + m_cameraHeader * dis;
		    }
		    else if (m_fltBackStartT <= m_fltTime)
		    {
		        float dis = m_fltBackSpeed*tick;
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
        }
		
		public void End()
		{
			
		}
	}
}
