/*
 * Truck camera that sits at a fixed offset from a sprite's view position and looks straight at it,
 * computed the same way in Start and in every Render.
 */
using UnityEngine;

namespace Game.Brivotra
{
	public class FollowSpriteCameraStrategy : ICameraTruckStrategy 
	{
		private NxSpriteObj m_spriteObj;

		private float m_fltX;
		private float m_fltY;
		private float m_fltZ;

		public FollowSpriteCameraStrategy(NxSpriteObj spriteObj, float fltX, float fltY, float fltZ)
		{
			m_spriteObj = spriteObj;
			m_fltX = fltX;
			m_fltY = fltY;
			m_fltZ = fltZ;
		}

		public void Start(ref FakeTruckCamera fakeCamera, float curTimer)
		{
			// With no sprite or no view, the camera is left as it was.
			if ((m_spriteObj != null) && (m_spriteObj.m_view != null))
			{
				Vector3 target = m_spriteObj.m_view.position;
				fakeCamera.position = new Vector3(target.x + m_fltX, target.y + m_fltY, target.z + m_fltZ);
				// Forward is the unnormalized vector to the target, as long as the offset itself.
				fakeCamera.forward = (target - fakeCamera.position);
			}
		}
		
		public void OnProcess(FakeTruckCamera fakeCamera, float curTimer, float tick)
		{
			
		}
		
		public void Render(ref FakeTruckCamera fakeCamera, float curTimer, float tick)
		{
			if ((m_spriteObj != null) && (m_spriteObj.m_view != null))
			{
				Vector3 target = m_spriteObj.m_view.position;
				fakeCamera.position = new Vector3(target.x + m_fltX, target.y + m_fltY, target.z + m_fltZ);
				fakeCamera.forward = (target - fakeCamera.position);
            }
		}
		
		public void End()
		{
			
		}
	}
}
