/*
 * Camera strategy that keeps the camera at a fixed offset from the player, raised by an extra
 * height, and aims it back toward a point near the player. Start places the camera once and
 * registers with the scene's CameraZoomLogic. OnProcess and Render repeat the same placement
 * whenever the camera differs from the cached targetPos and targetForward. End unregisters. Zoom
 * callbacks are accepted but do nothing.
 */
using UnityEngine;


namespace Game.Brivotra
{
    public class AimPointCameraStrategy : ICameraTruckStrategy, ICameraZoomEvent
    {
		/// <summary>
		/// Fixed lift added to the aim point; m_fltH is added afterwards and raises only the
		/// camera, not the point it looks at.
		/// </summary>
		private const float m_constH = 1f;
        //1是宠物和玩家的高层 + m_fltH
        private float m_fltH;
        private UnityEngine.Vector3 m_aimPoint = UnityEngine.Vector3.zero;
        private UnityEngine.Vector3 m_lookDefPosition = UnityEngine.Vector3.zero;
        private float m_fltSpeed = -1;
        private Vector3 targetPos = UnityEngine.Vector3.zero;
        private Vector3 targetForward = UnityEngine.Vector3.zero;

        /// <summary>
        /// Worked example: player at the origin, aim offset zero, camera offset (0,5,-10), h 2. The
        /// aim point becomes (0,1,0), the camera (0,8,-10), and forward (0,-5,10). Forward is taken
        /// before h is added, so it stays parallel to the offset and passes h above the aim point.
        /// </summary>
        public AimPointCameraStrategy(float fltX, float fltY, float fltZ, float fltH, float ax, float ay, float az)
        {
            m_lookDefPosition = new Vector3(fltX, fltY, fltZ);
			m_aimPoint = new Vector3 (ax, ay, az);
            m_fltH = fltH;
            m_fltSpeed = -1f;
        }

		public void OnCameraZoom(float distance)
		{
		}

        public void Start(ref FakeTruckCamera fakeCamera, float curTimer)
        {
            NxSpriteObj player = SceneManager.Instance.player;
            if (player != null)
            {
                // Start only checks for null and does not test player.valid, unlike the later
                // calls.
                Vector3 plyerPosition = player.mapObj.m_view.position + m_aimPoint;
				plyerPosition.y += m_constH;
                Vector3 posTarget = plyerPosition + m_lookDefPosition;
                Vector3 forwardVector = plyerPosition - posTarget;
                fakeCamera.position = posTarget + new UnityEngine.Vector3(0, m_fltH, 0f);
				fakeCamera.forward = forwardVector;
            }
            // Registration happens even when there is no player, and it needs the scene and its
            // sceneObj to exist at this point.
            SceneManager.Instance.scene.sceneObj.logic<CameraZoomLogic>(LogicGroup.CameraZoom).RegisterZoomEvent(this);
        }  

        public  void OnProcess(FakeTruckCamera fakeCamera, float curTimer, float tick)
        {
            NxSpriteObj player = SceneManager.Instance.player;
			if (player != null && player.valid)
			{
                // Recomputes only when the camera no longer matches the last placement. OnProcess
                // receives its camera by value, so here the writes update the cached targets that
                // later comparisons use.
                if (targetPos != fakeCamera.position || targetForward != fakeCamera.forward)
                {
                    Vector3 plyerPosition = player.mapObj.m_view.position + m_aimPoint;
                    plyerPosition.y += m_constH;
                    Vector3 posTarget = plyerPosition + m_lookDefPosition;
                    Vector3 forwardVector = plyerPosition - posTarget;
                    targetPos = posTarget + new UnityEngine.Vector3(0, m_fltH, 0f);
                    targetForward = forwardVector;
                    fakeCamera.position = targetPos;
                    fakeCamera.forward = targetForward;
                }
				
            }
        }

        /// <summary>
        /// Render receives the camera by ref, so the placement computed here reaches CameraManager
        /// and the main camera.
        /// </summary>
        public  void Render(ref FakeTruckCamera fakeCamera, float curTimer, float tick)
        {
            NxSpriteObj player = SceneManager.Instance.player;
            if (player != null && player.valid)
            {
                if (targetPos != fakeCamera.position || targetForward != fakeCamera.forward)
                {
                    Vector3 plyerPosition = player.mapObj.m_view.position + m_aimPoint;
                    plyerPosition.y += m_constH;
                    Vector3 posTarget = plyerPosition + m_lookDefPosition;
                    Vector3 forwardVector = plyerPosition - posTarget;
                    targetPos = posTarget + new UnityEngine.Vector3(0, m_fltH, 0f);
                    targetForward = forwardVector;
                    fakeCamera.position = targetPos;
                    fakeCamera.forward = targetForward;
                }

            }
        }

        /// <summary>
        /// Checks each link before unregistering, so End also works after the scene or its zoom
        /// logic has gone.
        /// </summary>
        public  void End()
        {
            if (SceneManager.Instance.scene != null
                && SceneManager.Instance.scene.sceneObj != null
                && SceneManager.Instance.scene.sceneObj.logic<CameraZoomLogic>(LogicGroup.CameraZoom) != null)
            {
                SceneManager.Instance.scene.sceneObj.logic<CameraZoomLogic>(LogicGroup.CameraZoom).UnRegisterZoomEvent(this);
            }
        }

       

    }
}
