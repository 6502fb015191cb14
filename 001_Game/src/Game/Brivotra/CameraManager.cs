/*
 * Singleton that drives Camera.main from three strategy slots. The truck slot does normal
 * following, the face slot overrides it while set, and the branch slot adds its own movement on
 * top. Each strategy is started with a snapshot of the main camera's pose. OnProcess lets the
 * truck and face strategies run logic on each fixed step. Render asks the active strategy for a
 * target pose, then either snaps the camera there or moves it toward it at a speed, and finally
 * applies the branch movement. A single saved slot lets a truck strategy be set aside and
 * restored. m_isReset and m_isTransit mark a move in progress and are cleared on arrival.
 */
using UnityEngine;



namespace Game.Brivotra
{
    public class CameraManager
    {
        /// <summary>
        /// Holds at most one set-aside truck strategy; pushing again overwrites it.
        /// </summary>
        StrategyTruckNode m_stackTruckStrategy = new StrategyTruckNode();
        StrategyTruckNode m_faceStrategy = new StrategyTruckNode();
        StrategyTruckNode m_truckStrategy = new StrategyTruckNode();
        StrategyBranchNode m_branchStrategy = new StrategyBranchNode();

        /// <summary>
        /// camTruck keeps the truck target from the previous Render so that, with a branch active,
        /// only the change is applied. camBranch keeps the branch strategy's own last position for
        /// the same reason.
        /// </summary>
        FakeTruckCamera camTruck;
        FakeTruckCamera camFace;
        FakeBranchCamera camBranch;

        /// <summary>
        /// A speed of 0 or less means snap. Face and reset moves use m_faceSpeed, and transitions
        /// after ReplaceTruckStrategy use m_truckSpeed. m_moveSpeed is chosen fresh on each Render.
        /// </summary>
        float m_faceSpeed = 0f;
        float m_truckSpeed = 0f;
        float m_moveSpeed = 0f;

        /// <summary>
        /// m_isReset is set when a strategy is freed and m_isTransit when one is replaced. Both are
        /// cleared when the camera reaches its target, or at once on a snap.
        /// </summary>
        bool m_isReset = false;
        bool m_isTransit = false;
        /// <summary>
        /// While paused, OnProcess and Render return immediately and Camera.main stays where it is.
        /// </summary>
        bool m_bPause = false;

        private static CameraManager mInstance;
        public static CameraManager Instance
        {
            get
            {
                if (mInstance == null)
                {
                    mInstance = new CameraManager();
                }
                return mInstance;
            }
        }

        /// <summary>
        /// Installs a new truck strategy without calling End on the previous one. The new
        /// strategy's Start runs while m_truckStrategy still holds the old node. A speed of 0 or
        /// less makes the next Render snap.
        /// </summary>
        public void ReplaceTruckStrategy(string strategyName, ICameraTruckStrategy pStrategy, float fltSpeed)
        {
            m_truckSpeed = fltSpeed;
            m_isTransit = true;
            StrategyTruckNode truckNode = new StrategyTruckNode();
            truckNode.pStategy = pStrategy;
            truckNode.strName = strategyName;

            // Resetting camTruck to the live camera makes the first branch offset after a switch
            // start from zero.
            camTruck.position = UnityEngine.Camera.main.transform.position;
            camTruck.forward = UnityEngine.Camera.main.transform.forward;

            OnStartTruckStategy(truckNode);

            m_truckStrategy = truckNode;
        }

        /// <summary>
        /// With the slot empty and no face strategy, the next Render keeps the camera's own pose as
        /// its target at speed 0. That leaves the camera in place and clears m_isReset.
        /// </summary>
        public void FreeTrunkStrategy()
        {
            m_truckSpeed = -1f;
            m_isReset = true;
            if (m_truckStrategy.pStategy != null)
            {
                m_truckStrategy.pStategy.End();
                m_truckStrategy.pStategy = null;
            }
        }

        /// <summary>
        /// Drops the saved strategy without calling End on it.
        /// </summary>
        public void ClearTruckStrategy()
        {
            m_stackTruckStrategy.strName = string.Empty;
            m_stackTruckStrategy.pStategy = null;
        }

        /// <summary>
        /// The saved object is also ended by FreeTrunkStrategy, so it is restarted through Start
        /// when popped.
        /// </summary>
        public void PushTruckStrategy()
        {
            if (m_truckStrategy.pStategy != null)
            {
                m_stackTruckStrategy = new StrategyTruckNode();
                m_stackTruckStrategy.strName = m_truckStrategy.strName;
                m_stackTruckStrategy.pStategy = m_truckStrategy.pStategy;
                FreeTrunkStrategy();
            }
        }

        /// <summary>
        /// Reinstalls with speed 0, which sets m_isTransit and snaps on the next Render. An empty
        /// slot makes this a no-op.
        /// </summary>
        public void PopTruckStrategy()
        {
            if (m_stackTruckStrategy.pStategy != null)
            {
                ReplaceTruckStrategy(m_stackTruckStrategy.strName, m_stackTruckStrategy.pStategy, 0f);
                m_stackTruckStrategy.strName = string.Empty;
                m_stackTruckStrategy.pStategy = null;
            }
        }

        /// <summary>
        /// Ends any previous face strategy first. While set, the face strategy replaces the truck
        /// target in Render and moves at fltSpeed units per second, since each step is tick times
        /// speed.
        /// </summary>
        public void SetFaceStrategy(string strategyName, ICameraTruckStrategy pStrategy, float fltSpeed = 15f)
        {
            m_faceSpeed = fltSpeed;
            if (m_faceStrategy.pStategy != null)
            {
                m_faceStrategy.pStategy.End();
                m_faceStrategy.pStategy = null;
            }
            StrategyTruckNode truckNode = new StrategyTruckNode();
            truckNode.pStategy = pStrategy;
            truckNode.strName = strategyName;

            camFace.position = UnityEngine.Camera.main.transform.position;
            camFace.forward = UnityEngine.Camera.main.transform.forward;

            OnStartTruckStategy(truckNode);

            m_faceStrategy = truckNode;
        }

        /// <summary>
        /// Returns false and changes nothing when no face strategy is set.
        /// </summary>
        public bool FreeFaceStrategy(float fltSpeed = 15f)
        {
            if (m_faceStrategy.pStategy != null)
            {
                m_faceSpeed = fltSpeed;
                m_isReset = true;
                m_faceStrategy.pStategy.End();
                m_faceStrategy.pStategy = null;
                // Restarts the truck strategy from the current camera so it recomputes its target.
                // m_isReset then moves the camera back at fltSpeed.
                OnStartTruckStategy(m_truckStrategy);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Always returns true. Any previous branch strategy is ended, and the node is reused in
        /// place.
        /// </summary>
        public bool MergeBranchStrategy(string stategyName, ICameraBranchStrategy pStrategy)
        {
            if (m_branchStrategy.pStategy != null)
            {
                m_branchStrategy.pStategy.End();
            }
            m_branchStrategy.pStategy = pStrategy;
            m_branchStrategy.strName = stategyName;

            camBranch.position = UnityEngine.Camera.main.transform.position;
            camBranch.forward = UnityEngine.Camera.main.transform.forward;

            OnStartBranchStategy(m_branchStrategy);

            return true;
        }

        /// <summary>
        /// True only when a strategy was actually ended.
        /// </summary>
        public bool FreeBranchStrategy()
        {
            if (m_branchStrategy.pStategy != null)
            {
                m_branchStrategy.pStategy.End();
                m_branchStrategy.pStategy = null;
                return true;
            }
            return false;
        }

        public ICameraTruckStrategy GetTrunkStrategy()
        {
            return m_truckStrategy.pStategy;
        }

        public ICameraTruckStrategy GetFaceStrategy()
        {
            return m_faceStrategy.pStategy;
        }

        public void Pause()
        {
            m_bPause = true;
        }

        public void Resume()
        {
            m_bPause = false;
        }

        /// <summary>
        /// Goes through the scene object's camera field rather than calling this instance directly.
        /// </summary>
        public void SetFollowTruckStrategy(float x, float y, float z, float h, float speed)
        {
            SceneManager.Instance.scene.sceneObj.camera.ReplaceTruckStrategy(string.Empty, new FollowPlayerCameraStrategy(x, y, z, h), speed);
        }

        public void SetFaceTruckStrategy(float x, float y, float z, float hx, float hy, float hz, float speed)
        {
            SceneManager.Instance.scene.sceneObj.camera.SetFaceStrategy("TargetCameraStrategy", new TargetCameraStrategy(new Vector3(x, y, z), new Vector3(hx, hy, hz)), speed);
        }

        /// <summary>
        /// Both strategies receive the same by-value copy of the main camera pose, so nothing is
        /// written back to the camera here. The truck strategy runs even while a face strategy is
        /// set.
        /// </summary>
        public void OnProcess(float curTimer, float tick)
        {
            if (m_bPause)
            {
                return;
            }
            FakeTruckCamera truckCamera;
            Vector3 vecPos = UnityEngine.Camera.main.transform.position;
            Vector3 vecForward = UnityEngine.Camera.main.transform.forward;
            truckCamera.forward = vecForward;
            truckCamera.position = vecPos;

            if (m_truckStrategy.pStategy != null)
            {
                m_truckStrategy.pStategy.OnProcess(truckCamera, curTimer, tick);
            }
            if (m_faceStrategy.pStategy != null)
            {
                m_faceStrategy.pStategy.OnProcess(truckCamera, curTimer, tick);
            }
        }

        public void Render(float curTimer, float tick)
        {
            if (m_bPause)
            {
                return;
            }
            FakeTruckCamera truckCamera;
            Vector3 vecPos = UnityEngine.Camera.main.transform.position;
            Vector3 vecForward = UnityEngine.Camera.main.transform.forward;
            truckCamera.position = vecPos;
            truckCamera.forward = vecForward;
            // Speed choice: a face strategy uses m_faceSpeed. Otherwise a truck strategy with a
            // pending reset uses m_faceSpeed, and a pending transit uses m_truckSpeed, but only
            // while the target differs from the camera. Every other case stays 0 and snaps.
            m_moveSpeed = 0.0f;

            if (m_faceStrategy.pStategy != null)
            {
                m_moveSpeed = m_faceSpeed;
                m_faceStrategy.pStategy.Render(ref truckCamera, curTimer, tick);
            }
            else if (m_truckStrategy.pStategy != null)
            {
                m_truckStrategy.pStategy.Render(ref truckCamera, curTimer, tick);
                // Unity's Vector3 comparison allows a small tolerance, so a nearly reached target
                // counts as arrived.
                if (m_isReset && Vector3.zero != truckCamera.position - UnityEngine.Camera.main.transform.position)
                {
                    m_moveSpeed = m_faceSpeed;
                }
                else if (m_isTransit && Vector3.zero != truckCamera.position - UnityEngine.Camera.main.transform.position)
                {
                    m_moveSpeed = m_truckSpeed;
                }
            }

            // Snap path: pending flags clear at once, because the camera reaches the target in
            // this frame.
            if (m_moveSpeed <= 0.0f)
            {
                if (m_isReset)
                {
                    OnReset();
                }
                else if (m_isTransit)
                {
                    ResetTransit();
                }

                // The change in the truck target since last frame. With a branch active only this
                // change is added, which keeps the branch's offset already on the camera.
                // Otherwise the camera is set straight to the target.
                Vector3 vecOffset = truckCamera.position - camTruck.position;
                if (this.m_branchStrategy.pStategy != null)
                {
                    UnityEngine.Camera.main.transform.position += vecOffset;
                    UnityEngine.Camera.main.transform.forward = truckCamera.forward;
                }
                else
                {
                    UnityEngine.Camera.main.transform.position = truckCamera.position;
                    UnityEngine.Camera.main.transform.forward = truckCamera.forward;
                }
                camTruck.position = truckCamera.position;
            }
            else
            {
                // Time to cover the remaining distance. Example: distance 30, speed 15, tick 0.1
                // gives fltTime 2. The camera moves 1.5 units, and the facing turns 0.1/2 = 0.05
                // of the way.
                float fltTime = Vector3.Distance(truckCamera.position, UnityEngine.Camera.main.transform.position) / m_moveSpeed;
                Vector3 vecOffset = truckCamera.position - UnityEngine.Camera.main.transform.position;
                // Compares squared lengths to avoid a square root. Once the remaining distance is
                // within one step, the camera lands exactly and the pending flag clears.
                if (vecOffset.sqrMagnitude >= tick * m_moveSpeed * (tick * m_moveSpeed))
                {
                    UnityEngine.Camera.main.transform.position += vecOffset.normalized * tick * m_moveSpeed;
                }
                else
                {
                    UnityEngine.Camera.main.transform.position += vecOffset;
                    if (m_isReset)
                    {
                        OnReset();
                    }
                    else if (m_isTransit)
                    {
                        ResetTransit();
                    }
                }
                // A distance of zero would give fltTime 0. Using tick instead makes the slerp
                // factor 1, so the facing snaps without dividing by zero.
                if (fltTime <= 0.0f)
                {
                    fltTime = tick;
                }
                // Starts from vecForward, the facing read at the top of this Render before any
                // change this frame.
                UnityEngine.Camera.main.transform.forward = Vector3.Slerp(vecForward, truckCamera.forward, tick / fltTime);
                camTruck.position = truckCamera.position;
            }

            // The branch strategy works from camBranch, its own last position, and its movement
            // since then is added to the camera. When Render returns true the strategy is ended,
            // but this frame's offset is still applied.
            if (m_branchStrategy.pStategy != null)
            {
                FakeBranchCamera truckCameraBranch;
                truckCameraBranch.position = camBranch.position;
                truckCameraBranch.forward = UnityEngine.Camera.main.transform.forward;
                truckCameraBranch.result = false;
                if (m_branchStrategy.pStategy.Render(ref truckCameraBranch, curTimer, tick))
                {
                    m_branchStrategy.pStategy.End();
                    m_branchStrategy.pStategy = null;
                }
                Vector3 vecOffset = truckCameraBranch.position - camBranch.position;
                UnityEngine.Camera.main.transform.position += vecOffset;
                camBranch.position = truckCameraBranch.position;
                UnityEngine.Camera.main.transform.forward = truckCameraBranch.forward;
            }
        }

        /// <summary>
        /// The strategy starts from a copy of the camera pose and Time.time. Whatever Start writes
        /// into the copy is dropped, so the camera itself moves only in later Render calls.
        /// </summary>
        void OnStartTruckStategy(StrategyTruckNode truckNode)
        {
            if (truckNode.pStategy != null)
            {
                FakeTruckCamera c;
                c.position = UnityEngine.Camera.main.transform.position;
                c.forward = UnityEngine.Camera.main.transform.forward;
                truckNode.pStategy.Start(ref c, Time.time);
            }
        }

        void OnStartBranchStategy(StrategyBranchNode truckNode)
        {
            if (truckNode.pStategy != null)
            {
                FakeBranchCamera c;
                c.position = UnityEngine.Camera.main.transform.position;
                c.forward = UnityEngine.Camera.main.transform.forward;
                c.result = false;
                truckNode.pStategy.Start(ref c, Time.time);
            }
        }

        void OnReset()
        {
            m_isReset = false;
        }

        void ResetTransit()
        {
            m_isTransit = false;
        }
    }
}
