/*
 * Truck camera that backs the camera away from the player's terrain view position while it is
 * between 1 and 20 units away. It always keeps the camera aimed at the player.
 */
using UnityEngine;

namespace Game.Brivotra
{
	public class ZoomCameraStrategy : ICameraTruckStrategy 
	{

		private float m_distance;
	    private float m_minDistance = 1.0f;
        private float m_maxDistance = 20.0f;

		public ZoomCameraStrategy(float distance)
		{
			m_distance = distance;
		}
		
		public void Start(ref FakeTruckCamera fakeCamera, float curTimer)
		{
			
		}

        public void OnProcess(FakeTruckCamera fakeCamera, float curTimer, float tick)
		{
		    
        }

		public void Render(ref FakeTruckCamera fakeCamera, float curTimer, float tick)
		{
            NxSpriteObj spriteObj = SceneManager.Instance.player;
            Vector3 target = spriteObj.mapObj.terrain.PositionToView(spriteObj.position);
		    float fDis = Vector3.Distance(target, fakeCamera.position);
			Vector3 pos = fakeCamera.position;
            if (fDis > m_minDistance && fDis < m_maxDistance && spriteObj != null)
            {
		        // Moves m_distance * tick away from the target, then raises the camera by half of
		        // m_distance per frame, a rise not scaled by tick.
		        pos = fakeCamera.position - (target - fakeCamera.position).normalized*m_distance*tick;
			    fakeCamera.position = new Vector3(pos.x, pos.y + m_distance*0.5f, pos.z);
		    }
			fakeCamera.forward = (target - fakeCamera.position);
		}
		
		public void End()
		{
			
		}
	}
}
