/*
 * Truck camera that trails the player sprite and smooths its motion by dead reckoning. OnProcess
 * samples the sprite's position and altitude and derives a speed and direction from the previous
 * sample. Render, timed by real time since the last OnProcess or Render, extrapolates a model
 * position from those and places the camera at a look offset from that point, raised by the
 * absolute height and facing back along the offset. The offset tweens toward a target set by
 * SetFaceTarget or FreeTarget. Start picks up the player and registers for zoom events, which End
 * removes again.
 */
using UnityEngine;

namespace Game.Brivotra
{
	public class FollowPlayerCameraStrategy : ICameraTruckStrategy, ICameraZoomEvent
    {
        private const float minY = 1.5f;
        private const float maxY = 12f;
        private const float m_constH = 1;

        //玩家位置
        private NxSpriteObj m_objSprite;

        //指向位置
        private FrameCenterAnchor m_anchor;

        //相机值
        private Vector4 m_cameraValue;

        //指向点坐标
        private Vector3 m_lookDefPosition;//指向默认位置
        private Vector3 m_lookTarPosition;//指向目标位置
        private Vector3 m_lookCurPosition;//指向当前位置

        //哥特姆马车坐标
        private float m_fltX;
        private float m_fltY;
        private float m_fltZ;
        private float m_fltCurX;
        private float m_fltCurY;
        private float m_fltCurZ;
        
        //绝对高度
        private float m_fltH;

        //人物移动速度
        private float m_fltSpeed = -1;
        private float m_horizSpeed;
        private float m_vertiSpeed;
        private Vector2 m_horizFace = Vector2.zero;

        //人物移动朝向
        private float m_lastAltitude;
        private Vector2 m_lastPosition = Vector2.zero;

        //本地推算人为坐标
        private float m_modelAltitude;
        private Vector2 m_modelPosition = Vector2.zero;
        private Vector2 m_modelHeder = Vector2.zero;

        //更新时间
        private float m_updateTime;
       
		public FollowPlayerCameraStrategy(float fltX, float fltY, float fltZ)
		{
			m_lookDefPosition = new Vector3(fltX, fltY, fltZ);
			m_lookTarPosition = new Vector3(fltX, fltY, fltZ);
			m_lookCurPosition = new Vector3(fltX, fltY, fltZ);
			m_cameraValue = new Vector4(fltX, fltY, fltZ, 0);
			m_fltH = 0;
            m_fltSpeed = -1;
		}
		
		public FollowPlayerCameraStrategy(float fltX, float fltY, float fltZ, float fltH)
		{
			m_lookDefPosition = new Vector3(fltX, fltY, fltZ);
			m_lookTarPosition = new Vector3(fltX, fltY, fltZ);
			m_lookCurPosition = new Vector3(fltX, fltY, fltZ);
			m_cameraValue = new Vector4(fltX, fltY, fltZ, fltH);
			m_fltH = fltH;
            m_fltSpeed = -1;
		}
		
		//-----NxZoomMouse-----
		public void OnCameraZoom(float distance)
		{
			// The zoom applies only when the new height lies strictly between minY and maxY, so
			// the Clamp never changes it. With m_fltY 3 and distance 2, tmpY is 6, so m_fltY
			// becomes 6 and m_fltZ drops by 2; a result outside the range leaves both unchanged.
			float tmpY = m_fltY + distance*minY;
			if(tmpY>minY && tmpY<maxY)
			{
			    m_fltY = Mathf.Clamp(tmpY, minY, maxY);
                m_fltZ -= distance;
            }
		}
		//-----NxZoomMouse-----
		
		public void SetFaceTarget(float fltX, float fltY, float fltZ, float fltSpeed)
		{
			m_lookTarPosition = new Vector3(fltX, fltY, fltZ);
            m_fltSpeed = fltSpeed;
		}
		
		public void SetFaceTarget(float fltRate, float fltSpeed)
		{
			// Scales the default offset, so a rate of 0.5 halves the camera's distance from the
			// sprite.
			m_lookTarPosition = m_lookDefPosition*fltRate;
            m_fltSpeed = fltSpeed;
		}
		
		public void FreeTarget()
		{
			// Keeps the last speed, so the return to the default offset tweens at that speed, or
			// snaps if the speed is negative.
			m_lookTarPosition = m_lookDefPosition;
		}
		
		public void SetHeight(float fltH)
		{
			// Keeps cameraValue.w in step with the height that Render adds.
			m_fltH = fltH;
			m_cameraValue.w = fltH;
		}

        public Vector4 cameraValue
		{
			get{return m_cameraValue;}
		}

		public void Start(ref FakeTruckCamera fakeCamera, float curTimer)
		{
            //主角
            m_objSprite = SceneManager.Instance.player;
            if (m_objSprite != null)
            {
                //根據人坐標生成哥特姆馬車坐標
                {
                    m_modelPosition = m_objSprite.position;
                    m_lastPosition = m_objSprite.position;
                    m_modelAltitude = m_objSprite.altitude;
                    m_lastAltitude = m_objSprite.altitude;

                    m_modelHeder = m_objSprite.header;

                    // Sprite positions are 2D, so x maps to world x, y to world z and altitude to
                    // world y, relative to the map view's origin.
                    Vector3 v3View = m_objSprite.mapObj.m_view.position + new Vector3(m_objSprite.position.x, m_objSprite.altitude, m_objSprite.position.y);
                    v3View.y += m_constH;
                    Vector3 v3Look = v3View + m_lookTarPosition;

                    //跟随相机位置
                    Vector3 v3Forward = v3View - v3Look;
                    // Forward is view minus look, the negated offset, so the camera, lifted by
                    // m_fltH, points parallel to the line back to the point above the sprite.
                    fakeCamera.position = v3Look + new Vector3(0, m_fltH, 0);
                    fakeCamera.forward = v3Forward;
                }
            }

			SceneManager.Instance.scene.sceneObj.logic<CameraZoomLogic>(LogicGroup.CameraZoom).RegisterZoomEvent(this);
		}

        public void OnProcess(FakeTruckCamera fakeCamera, float curTimer, float tick)
		{
		    //主角
            if (m_objSprite == null)
            {
	            return;
	        }
            // An invalid sprite is dropped for good; after that, Render skips its placement step
            // and the camera stays where it is.
            if (!m_objSprite.valid)
            {
                m_objSprite = null;
                return;
            }
		    // Marks the sample time from which Render measures its own elapsed time.
		    m_updateTime = Time.time;
            // The model restarts from the previous sample, not the new one, and Render's
            // extrapolation over the coming interval carries it toward the newly sampled point.
            m_modelPosition = m_lastPosition;
            fakeCamera.position = m_modelPosition;
            
            //水平
            if (Vector2.zero != m_objSprite.position)
            {
                // Moving from (1, 0) to (1, 0.5) in a tick of 0.1 gives a speed of 5 and a
                // direction of (0, 1); a sprite at exactly (0, 0) leaves speed, direction and last
                // position as they were.
                if (m_lastPosition != m_objSprite.position)
                {
                    m_horizSpeed = (m_objSprite.position - m_lastPosition).magnitude / tick;
                    m_horizFace = (m_objSprite.position - m_lastPosition).normalized;
                }
                else
                {
                    m_horizSpeed = 0;
                    m_horizFace = Vector2.zero;
                }
                m_lastPosition = m_objSprite.position;
            }

            //垂直
            {
                // Altitude follows the same scheme, with a signed speed so it can rise or fall.
                m_modelAltitude = m_lastAltitude;
                if (m_lastAltitude != m_objSprite.altitude)
                {
                    m_vertiSpeed = (m_objSprite.altitude - m_modelAltitude)/ tick;
                }
                else
                {
                    m_vertiSpeed = 0;
                }
                m_lastAltitude = m_objSprite.altitude;
            }

		}

        public void Render(ref FakeTruckCamera fakeCamera, float curTimer, float tick)
		{
		    // The passed tick is replaced by real time since the last OnProcess or Render, so
		    // several Renders between samples each extrapolate only their own slice.
		    tick = Time.time - m_updateTime;
		    m_updateTime = Time.time;

            //修正
		    if (m_lookTarPosition != m_lookCurPosition)
		    {
                if (m_fltSpeed < 0)
                {
                    m_lookCurPosition = m_lookTarPosition;
                }
                else
                {
                    // Steps toward the target at m_fltSpeed per second and snaps to it on the step
                    // that would overshoot; with 2 units to go, speed 4 and tick 0.1, it moves 0.4
                    // per frame.
                    var v3Tween = (m_lookTarPosition - m_lookCurPosition).normalized*m_fltSpeed*tick;
                    var fltDis = (m_lookTarPosition - m_lookCurPosition).magnitude;
                    if (v3Tween.magnitude > fltDis)
                    {
                        m_lookCurPosition = m_lookTarPosition;
                    }
                    else
                    {
                        m_lookCurPosition += v3Tween;
                    }
                }
	        }
            
            //根据方向推算坐标
            {
                if (0 < m_horizSpeed && Vector2.zero != m_horizFace)
                {
                    m_modelPosition += m_horizSpeed * m_horizFace * tick;
                }
            }

            //根据方向推算高度
            {
                if (0 != m_vertiSpeed)
                {
                    m_modelAltitude += m_vertiSpeed * tick;
                }
            }

            //计算哥特姆马车坐标
            if ((m_objSprite != null) && (m_objSprite.mapObj != null) && (m_objSprite.mapObj.m_view != null))
            {
                Vector3 v3View = m_objSprite.mapObj.m_view.position + new Vector3(m_modelPosition.x, m_modelAltitude, m_modelPosition.y);
                v3View.y += m_constH;
                Vector3 v3Look = v3View + m_lookCurPosition;

                //跟随相机位置
                Vector3 v3Forward = v3View - v3Look;
                fakeCamera.position = v3Look + new Vector3(0, m_fltH, 0);
                fakeCamera.forward = v3Forward;
            }
		}

		public void End()
		{
            if (SceneManager.Instance.scene != null && SceneManager.Instance.scene.sceneObj != null)
            {
                CameraZoomLogic cameraZoomLogic = SceneManager.Instance.scene.sceneObj.logic<CameraZoomLogic>(LogicGroup.CameraZoom);
                if (cameraZoomLogic != null)
                {
                    cameraZoomLogic.UnRegisterZoomEvent(this);
                }
            }
		}
	}
}
