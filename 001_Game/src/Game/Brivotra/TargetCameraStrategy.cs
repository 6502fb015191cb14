/*
 * Truck camera that pins the camera to a fixed position and direction, applied again in Start and
 * every Render so any other change is overwritten.
 */
using UnityEngine;

namespace Game.Brivotra
{
	public class TargetCameraStrategy : ICameraTruckStrategy 
	{
		private Vector3 m_targetPos;
		private Vector3 m_header;

		public TargetCameraStrategy(Vector3 targetPos, Vector3 header)
		{
			m_targetPos = targetPos;
		    // Normalized once here, so the forward written each frame has length 1.
		    m_header = header.normalized;

		}

		public void Start(ref FakeTruckCamera fakeCamera, float curTimer)
		{
			fakeCamera.position = m_targetPos;
		    fakeCamera.forward = m_header;
		}

		public void OnProcess(FakeTruckCamera fakeCamera, float curTimer, float tick)
		{
			
		}

		public void Render(ref FakeTruckCamera fakeCamera, float curTimer, float tick)
		{
			fakeCamera.position = m_targetPos;
		    fakeCamera.forward = m_header;
        }
		
		public void End()
		{
			
		}
	}
}
