/*
 * Holds sound name constants, a frame-phase callback scheduler, lazily built scene roots and a
 * helper for moving work between threads. FrameManager is a singleton that finds its
 * GameFrameFucAgent on the main camera. The agent runs one-shot callbacks queued by DoPreUpdate
 * and DoLateUpdate in its Update and LateUpdate, and runs the repeating callbacks added by
 * AddProcess in every FixedUpdate. The four Do*Process/Do*Render queues run only when their owner
 * calls PreProcess, LateProcess, PreRender or LateRender. Each one-shot queue reuses its slot
 * objects, with a cursor that counts calls since the last flush.
 */
using PureMVC.Patterns;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Game.Brivotra
{
    /// <summary>
    /// Sound names are in the "effect/..." form that SoundManager.PlaySound splits on '/' to choose
    /// between effect and music.
    /// </summary>
    public class SoundNameDef
    {
        public const string UIButtonClick = "effect/sound_system_button";
        public const string UIViewClose = "effect/sound_system_closed";
        public const string UIViewOpen = "effect/sound_system_open";
        public const string SOUND_CONFIG = "SOUND_CONFIG";
        /// <summary>
        /// Filled by the static constructor with keys 1 to 4. Reading any other key with the
        /// indexer throws KeyNotFoundException.
        /// </summary>
        public static Dictionary<int, string> dicCareerNarratorMusic;

        /// <summary>
        /// Asks the "Sound" proxy and casts the result to string, so the proxy must return a string
        /// or null for this cast to succeed.
        /// </summary>
        public static string GetSceneBgMusic(int intSceneId, int intSceneType)
        {
            SoundProxy m_xmlProxy = Facade.Instance.RetrieveProxy("Sound") as SoundProxy;
            return (string)m_xmlProxy.Request("GetSceneBgMusic", new object[] { intSceneId, intSceneType });
        }
        static SoundNameDef()
        {
            Dictionary<int, string> dictionary = new Dictionary<int, string>();
            dictionary.Add(1, "effect/sound_zhiye_shenjiang");
            dictionary.Add(2, "effect/sound_zhiye_tianzun");
            dictionary.Add(3, "effect/yxxiuluonvdubai");
            dictionary.Add(4, "effect/yxxianyunandubai");
            dicCareerNarratorMusic = dictionary;
        }
    }
    /// <summary>
    /// One slot in a one-shot queue. m_use marks the slot as pending, and the flush that runs it
    /// clears the flag.
    /// </summary>
    public class FrameFucAgentElement
    {
        public IFrameFucAgentHandle m_agent;
        public object m_args;
        public bool m_use;

        public FrameFucAgentElement(IFrameFucAgentHandle cbFnc, object args, bool use)
        {
            this.m_agent = cbFnc;
            this.m_args = args;
            this.m_use = use;
        }
    }

    /// <summary>
    /// Pairs a repeating handler with the argument passed to each OnProcess call.
    /// </summary>
    public class FrameFucProcessElement
    {
        public IOnProcessHandle m_agent;
        public object m_args;

        public FrameFucProcessElement(IOnProcessHandle cbFnc, object args)
        {
            this.m_agent = cbFnc;
            this.m_args = args;
        }
    }

    public class GameFrameFucAgent : MonoBehaviour
    {
        /// <summary>
        /// The list grows but never shrinks. listLate_index counts the slots filled since the last
        /// LateUpdate.
        /// </summary>
        private List<FrameFucAgentElement> listLate = new List<FrameFucAgentElement>();
        private int listLate_index;
        private List<FrameFucAgentElement> listPre = new List<FrameFucAgentElement>();
        private int listPre_index;
        private List<FrameFucProcessElement> listProcess = new List<FrameFucProcessElement>();
        /// <summary>
        /// Removals are queued here and applied at the start of the next FixedUpdate, so a handler
        /// that calls RemoveProcess during the OnProcess loop does not change listProcess while it
        /// is being iterated.
        /// </summary>
        private List<IOnProcessHandle> listDelProcess = new List<IOnProcessHandle>();

        private void FixedUpdate()
        {
            float fixedDeltaTime = Time.fixedDeltaTime;
            float time = Time.time;
            // Each pending key removes only the first matching entry. Example: listProcess [A, B,
            // A] with del [A] becomes [B, A], so a handler added twice needs two removals.
            for (int i = 0; i < this.listDelProcess.Count; i++)
            {
                for (int j = 0; j < this.listProcess.Count; j++)
                {
                    if (this.listDelProcess[i] == this.listProcess[j].m_agent)
                    {
                        this.listProcess.RemoveAt(j);
                        break;
                    }
                }
            }
            this.listDelProcess.Clear();

            // Handlers run in registration order, each receiving Time.time, the fixed step and its
            // own args.
            for (int k = 0; k < this.listProcess.Count; k++)
            {
                this.listProcess[k].m_agent.OnProcess(time, fixedDeltaTime, this.listProcess[k].m_args);
            }
        }

        private void LateUpdate()
        {
            // Only slots flagged m_use run. Unlike FrameManager's flushes, this one keeps m_agent
            // and m_args after the call.
            for (int i = 0; i < this.listLate.Count; i++)
            {
                if (this.listLate[i].m_use)
                {
                    this.listLate[i].m_agent.OnCallHandle(this.listLate[i].m_args);
                    this.listLate[i].m_use = false;
                }
            }
            // Resetting the cursor lets the next frame's calls overwrite slots from index 0
            // instead of appending more.
            this.listLate_index = 0;
        }

        private void Update()
        {
            for (int i = 0; i < this.listPre.Count; i++)
            {
                if (this.listPre[i].m_use)
                {
                    this.listPre[i].m_agent.OnCallHandle(this.listPre[i].m_args);
                    this.listPre[i].m_use = false;
                }
            }
            // Resets the cursor, as LateUpdate does, so slot reuse starts again from index 0 next
            // frame.
            this.listPre_index = 0;
        }

        /// <summary>
        /// If this agent has a pending removal, the removal is cancelled and its existing entry is
        /// replaced with the new args. Example: RemoveProcess(A) then AddProcess(A, x) in the same
        /// frame leaves one entry for A with x. Without a pending removal, adding the same agent
        /// again creates a second entry, which then runs twice per step.
        /// </summary>
        public void AddProcess(IOnProcessHandle agent, object args = null)
        {
            bool pending = this.listDelProcess.Remove(agent);
            FrameFucProcessElement item = new FrameFucProcessElement(agent, args);
            if (pending)
            {
                for (int j = 0; j < this.listProcess.Count; j++)
                {
                    if (this.listProcess[j].m_agent == agent)
                    {
                        this.listProcess[j] = item;
                        return;
                    }
                }
            }
            this.listProcess.Add(item);
        }

        /// <summary>
        /// Reuses the slot at the cursor if it exists, otherwise appends a new one. Example: with 3
        /// slots and 2 calls this frame, slots 0 and 1 are filled, and slot 2 keeps m_use false
        /// from the last flush, so it is skipped.
        /// </summary>
        public void DoLateUpdate(IFrameFucAgentHandle cbFnc, object args)
        {
            if ((this.listLate.Count > 0) && (this.listLate_index < this.listLate.Count))
            {
                this.listLate[this.listLate_index].m_use = true;
                this.listLate[this.listLate_index].m_agent = cbFnc;
                this.listLate[this.listLate_index].m_args = args;
            }
            else
            {
                FrameFucAgentElement item = new FrameFucAgentElement(cbFnc, args, true);
                this.listLate.Add(item);
            }
            this.listLate_index++;
        }

        /// <summary>
        /// Same slot-reuse scheme as DoLateUpdate, feeding listPre, which is flushed in Update.
        /// </summary>
        public void DoPreUpdate(IFrameFucAgentHandle cbFnc, object args)
        {
            if ((this.listPre.Count > 0) && (this.listPre_index < this.listPre.Count))
            {
                this.listPre[this.listPre_index].m_use = true;
                this.listPre[this.listPre_index].m_agent = cbFnc;
                this.listPre[this.listPre_index].m_args = args;
            }
            else
            {
                FrameFucAgentElement item = new FrameFucAgentElement(cbFnc, args, true);
                this.listPre.Add(item);
            }
            this.listPre_index++;
        }

        /// <summary>
        /// Takes effect only at the next FixedUpdate, so the handler may still run once more if the
        /// fixed step loop has not started yet.
        /// </summary>
        public void RemoveProcess(IOnProcessHandle key)
        {
            this.listDelProcess.Add(key);
        }
    }

    public class FrameManager
    {
        private static FrameManager mInstance = null;
        private GameFrameFucAgent m_objAgent;
        /// <summary>
        /// Each of these four queues pairs a slot list with a cursor and works like the agent's
        /// queues, except that its flush must be called from outside.
        /// </summary>
        private List<FrameFucAgentElement> listLateProcess = new List<FrameFucAgentElement>();
        private int listLateProcess_i;
        private List<FrameFucAgentElement> listPreProcess = new List<FrameFucAgentElement>();
        private int listPreProcess_i;
        private List<FrameFucAgentElement> listPreRender = new List<FrameFucAgentElement>();
        private int listPreRender_i;
        private List<FrameFucAgentElement> listLateRender = new List<FrameFucAgentElement>();
        private int listLateRender_i;

        /// <summary>
        /// The first read calls Initialize, which needs Camera.main to exist at that moment.
        /// </summary>
        public static FrameManager Instance
        {
            get
            {
                if (mInstance == null)
                {
                    mInstance = new FrameManager();
                    mInstance.Initialize();
                }
                return mInstance;
            }
        }

        public void AddProcess(IOnProcessHandle agent, object args = null)
        {
            this.m_objAgent.AddProcess(agent, args);
        }

        private void Initialize()
        {
            // The agent is taken from the main camera's game object, so the Update, LateUpdate and
            // FixedUpdate queues run only while that object is active.
            this.m_objAgent = UtilsGameObj.CheckComponent<GameFrameFucAgent>(Camera.main.transform.gameObject);
        }

        /// <summary>
        /// Besides clearing m_use, it nulls m_agent so that an idle slot no longer holds the
        /// handler. The curTime and tick parameters are not passed on.
        /// </summary>
        public void LateProcess(float curTime, float tick)
        {
            for (int i = 0; i < this.listLateProcess.Count; i++)
            {
                if (this.listLateProcess[i].m_use)
                {
                    this.listLateProcess[i].m_agent.OnCallHandle(this.listLateProcess[i].m_args);
                    this.listLateProcess[i].m_use = false;
                    this.listLateProcess[i].m_agent = null;
                }
            }
            this.listLateProcess_i = 0;
        }

        /// <summary>
        /// Queued callbacks run at the next LateProcess call made by the owner, not on any Unity
        /// frame event.
        /// </summary>
        public void DoLateProcess(IFrameFucAgentHandle cbFnc, object args)
        {
            if ((this.listLateProcess.Count > 0) && (this.listLateProcess_i < this.listLateProcess.Count))
            {
                FrameFucAgentElement element = this.listLateProcess[this.listLateProcess_i];
                element.m_use = true;
                element.m_agent = cbFnc;
                element.m_args = args;
            }
            else
            {
                FrameFucAgentElement item = new FrameFucAgentElement(cbFnc, args, true);
                this.listLateProcess.Add(item);
            }
            this.listLateProcess_i++;
        }

        /// <summary>
        /// Same flush rule as LateProcess, applied to the listPreProcess queue.
        /// </summary>
        public void PreProcess(float curTime, float tick)
        {
            for (int i = 0; i < this.listPreProcess.Count; i++)
            {
                if (this.listPreProcess[i].m_use)
                {
                    this.listPreProcess[i].m_agent.OnCallHandle(this.listPreProcess[i].m_args);
                    this.listPreProcess[i].m_use = false;
                    this.listPreProcess[i].m_agent = null;
                }
            }
            this.listPreProcess_i = 0;
        }

        public void DoPreProcess(IFrameFucAgentHandle cbFnc, object args)
        {
            if ((this.listPreProcess.Count > 0) && (this.listPreProcess_i < this.listPreProcess.Count))
            {
                FrameFucAgentElement element = this.listPreProcess[this.listPreProcess_i];
                element.m_use = true;
                element.m_agent = cbFnc;
                element.m_args = args;
            }
            else
            {
                FrameFucAgentElement item = new FrameFucAgentElement(cbFnc, args, true);
                this.listPreProcess.Add(item);
            }
            this.listPreProcess_i++;
        }

        /// <summary>
        /// Same flush rule as LateProcess, applied to the pre-render queue.
        /// </summary>
        public void PreRender(float curTime, float tick)
        {
            for (int i = 0; i < this.listPreRender.Count; i++)
            {
                if (this.listPreRender[i].m_use)
                {
                    this.listPreRender[i].m_agent.OnCallHandle(this.listPreRender[i].m_args);
                    this.listPreRender[i].m_use = false;
                    this.listPreRender[i].m_agent = null;
                }
            }
            this.listPreRender_i = 0;
        }

        public void DoPreRender(IFrameFucAgentHandle cbFnc, object args)
        {
            if ((this.listPreRender.Count > 0) && (this.listPreRender_i < this.listPreRender.Count))
            {
                FrameFucAgentElement element = this.listPreRender[this.listPreRender_i];
                element.m_use = true;
                element.m_agent = cbFnc;
                element.m_args = args;
            }
            else
            {
                FrameFucAgentElement item = new FrameFucAgentElement(cbFnc, args, true);
                this.listPreRender.Add(item);
            }
            this.listPreRender_i++;
        }

        /// <summary>
        /// Same flush rule as LateProcess, applied to the late-render queue.
        /// </summary>
        public void LateRender(float curTime, float tick)
        {
            for (int i = 0; i < this.listLateRender.Count; i++)
            {
                if (this.listLateRender[i].m_use)
                {
                    this.listLateRender[i].m_agent.OnCallHandle(this.listLateRender[i].m_args);
                    this.listLateRender[i].m_use = false;
                    this.listLateRender[i].m_agent = null;
                }
            }
            this.listLateRender_i = 0;
        }

        public void DoLateRender(IFrameFucAgentHandle cbFnc, object args)
        {
            if ((this.listLateRender.Count > 0) && (this.listLateRender_i < this.listLateRender.Count))
            {
                FrameFucAgentElement element = this.listLateRender[this.listLateRender_i];
                element.m_use = true;
                element.m_agent = cbFnc;
                element.m_args = args;
            }
            else
            {
                FrameFucAgentElement item = new FrameFucAgentElement(cbFnc, args, true);
                this.listLateRender.Add(item);
            }
            this.listLateRender_i++;
        }

        /// <summary>
        /// Forwards to the agent, so the callback runs in the agent's next LateUpdate.
        /// </summary>
        public void DoLateUpdate(IFrameFucAgentHandle cbFnc, object args)
        {
            this.m_objAgent.DoLateUpdate(cbFnc, args);
        }

        public void DoPreUpdate(IFrameFucAgentHandle cbFnc, object args)
        {
            this.m_objAgent.DoPreUpdate(cbFnc, args);
        }

        /// <summary>
        /// Forwards to the agent, where the removal is deferred to its next FixedUpdate.
        /// </summary>
        public void RemoveProcess(IOnProcessHandle agent)
        {
            this.m_objAgent.RemoveProcess(agent);
        }
    }
    public class LayerManager
    {
        private static LayerManager mInstance = null;
        /// <summary>
        /// The roots are static fields, but mUICamera is per instance and is assigned only inside
        /// UIRoot2D.
        /// </summary>
        private static GameObject mUIRoot2D = null;
        private UICamera mUICamera = null;
        private GameObject mUIRoot2DNormalLayer = null;
        private static GameObject mSpriteUIRoot = null;
        private static GameObject mModelRoot = null;
        private static GameObject mSoundRoot = null;
        private GameObject m_ui3dRoot = null;
        private Camera m_cameraBg = null;
        public static LayerManager Instance
        {
            get
            {
                if (mInstance == null)
                {
                    mInstance = new LayerManager();
                }
                return mInstance;
            }
        }

        /// <summary>
        /// Stays null until UIRoot2D is first read.
        /// </summary>
        public UICamera UICamera
        {
            get
            {
                return this.mUICamera;
            }
        }

        /// <summary>
        /// Built once: a root on the "UI" layer scaled against a 1280x720 reference, a panel at
        /// depth -1, and a child orthographic camera at depth 2 that clears only depth so it draws
        /// over the scene.
        /// </summary>
        public GameObject UIRoot2D
        {
            get
            {
                if (null == mUIRoot2D)
                {
                    mUIRoot2D = new GameObject("UI Root");
                    mUIRoot2D.layer = LayerMask.NameToLayer("UI");
                    UIRoot componentUIRoot = mUIRoot2D.AddComponent<UIRoot>();
                    mUIRoot2D.AddComponent<LiveAcrossLevels>();
                    componentUIRoot.scalingStyle = UIRoot.Scaling.ConstrainedOnMobiles;
                    componentUIRoot.fitHeight = true;
                    componentUIRoot.fitWidth = true;
                    componentUIRoot.manualWidth = 1280;
                    componentUIRoot.manualHeight = 720;
                    UIPanel panel = mUIRoot2D.AddComponent<UIPanel>();
                    panel.depth = -1;
                    GameObject cameraContainer = new GameObject("Camera");
                    cameraContainer.transform.parent = mUIRoot2D.transform;
                    Camera camUI = cameraContainer.AddComponent<Camera>();
                    camUI.depth = 2;
                    camUI.clearFlags = CameraClearFlags.Depth;
                    camUI.orthographic = true;
                    camUI.orthographicSize = 1;
                    camUI.nearClipPlane = -10;
                    camUI.farClipPlane = 10;
                    // Limits rendering and events to the single "UI" layer. Example: if "UI"
                    // resolves to layer 5, the mask is 1 << 5 = 32.
                    camUI.cullingMask = 1 << LayerMask.NameToLayer("UI");
                    camUI.eventMask = camUI.cullingMask;

                    mUICamera = cameraContainer.AddComponent<UICamera>();
                    mUICamera.eventType = UICamera.EventType.UI_2D;
                    mUICamera.eventReceiverMask = (LayerMask)camUI.cullingMask;
                    mUICamera.autoHideCursor = false;
                    mUICamera.debug = false;
                }
                return mUIRoot2D;
            }
        }

        /// <summary>
        /// Created inactive, so anything parented under it is hidden. Reading it also builds
        /// UIRoot2D, whose layer and scale it copies.
        /// </summary>
        public GameObject uiPool
        {
            get
            {
                if (null == mUIRoot2DNormalLayer)
                {
                    mUIRoot2DNormalLayer = new GameObject();
                    mUIRoot2DNormalLayer.SetActive(false);
                    mUIRoot2DNormalLayer.name = "UIPool";
                    mUIRoot2DNormalLayer.layer = this.UIRoot2D.layer;
                    mUIRoot2DNormalLayer.transform.localScale = this.UIRoot2D.transform.localScale;
                }
                return mUIRoot2DNormalLayer;
            }
        }

        public GameObject SpriteUIRoot
        {
            get
            {
                if (null == mSpriteUIRoot)
                {
                    mSpriteUIRoot = new GameObject();
                    mSpriteUIRoot.name = "UIUserHead";
                    // A scale of 0.006 turns pixel-sized widgets into small world-space units.
                    mSpriteUIRoot.transform.localScale = Vector3.one * 0.006f;
                    mSpriteUIRoot.AddComponent<LiveAcrossLevels>();
                    UIPanel pyObj = mSpriteUIRoot.AddComponent<UIPanel>();
                    pyObj.widgetsAreStatic = false;
                }
                return mSpriteUIRoot;
            }
        }

        public GameObject ModelRoot
        {
            get
            {
                if (null == mModelRoot)
                {
                    mModelRoot = new GameObject();
                    mModelRoot.name = "ModelRoot";
                    mModelRoot.AddComponent<LiveAcrossLevels>();
                }
                return mModelRoot;
            }
        }

        public GameObject SoundRoot
        {
            get
            {
                if (null == mSoundRoot)
                {
                    mSoundRoot = new GameObject();
                    mSoundRoot.name = "SoundRoot";
                    mSoundRoot.AddComponent<LiveAcrossLevels>();
                }
                return mSoundRoot;
            }
        }

        public GameObject ui3dRoot
        {
            get
            {
                if (null == m_ui3dRoot)
                {
                    m_ui3dRoot = new GameObject("UI3DRoot");
                    m_ui3dRoot.layer = LayerMask.NameToLayer("UI3D");
                }
                return m_ui3dRoot;
            }
        }

        /// <summary>
        /// Dereferences mUICamera, which is assigned only when UIRoot2D is built, so UIRoot2D must
        /// be read before this is set.
        /// </summary>
        public bool enableEvent
        {
            set
            {
                mUICamera.useMouse = value;
                mUICamera.useTouch = value;
                mUICamera.useKeyboard = value;
                mUICamera.useController = value;
            }
        }

        /// <summary>
        /// The camera is created once, inactive, with culling mask, projection matrix and depth
        /// copied from the main camera. On every read it re-copies the transform, clip planes and
        /// field of view, but not the projection matrix.
        /// </summary>
        public Camera cutCamera
        {
            get
            {
                if (null == m_cameraBg)
                {
                    GameObject go = new GameObject("BgCamera");
                    go.SetActive(false);
                    go.AddComponent<LiveAcrossLevels>();
                    m_cameraBg = go.AddComponent<Camera>();
                    m_cameraBg.cullingMask = Camera.main.cullingMask;
                    m_cameraBg.projectionMatrix = Camera.main.projectionMatrix;
                    m_cameraBg.depth = Camera.main.depth;
                }
                m_cameraBg.transform.position = Camera.main.transform.position;
                m_cameraBg.transform.rotation = Camera.main.transform.rotation;
                m_cameraBg.nearClipPlane = Camera.main.nearClipPlane;
                m_cameraBg.farClipPlane = Camera.main.farClipPlane;
                m_cameraBg.fieldOfView = Camera.main.fieldOfView;
                return m_cameraBg;
            }
        }
    }
    public class Loom : MonoBehaviour
    {
        private static Loom m_instance = null;
        /// <summary>
        /// Recorded by Create, on whichever thread calls it.
        /// </summary>
        private static System.Threading.Thread m_mainThread;
        private List<System.Action<object>> m_actionList = new List<System.Action<object>>();
        private List<object> m_paramList = new List<object>();

        private int maxThreads = 4;
        private int numThreads;

        /// <summary>
        /// Stays null until Create has run.
        /// </summary>
        public static Loom Instance
        {
            get { return m_instance; }
        }

        public System.Threading.Thread MainThread
        {
            get { return m_mainThread; }
        }

        /// <summary>
        /// 在主线程初始化
        /// </summary>
        public static void Create()
        {
            GameObject go = new GameObject("Loom");
            m_instance = go.AddComponent<Loom>();
            m_mainThread = System.Threading.Thread.CurrentThread;
        }

        void Awake()
        {
            DontDestroyOnLoad(this);

            // Example: 8 cores give 7 workers, and 2 cores give 1, which is then raised to the
            // floor of 2.
            maxThreads = SystemInfo.processorCount - 1;

            if (maxThreads <= 2)
                maxThreads = 2;
        }

        /// <summary>
        /// 执行主线程操作
        /// </summary>
        void Update()
        {
            // Runs queued actions newest first. The lock is held while actions run, so other
            // threads calling RunOnMainThread wait. An action queued from inside a running action
            // lands past the current index and waits for the next frame.
            if (m_actionList.Count > 0)
            {
                lock (m_actionList)
                {
                    for (int i = m_actionList.Count - 1; i >= 0; i--)
                    {
                        System.Action<object> action = m_actionList[i];
                        object param = m_paramList[i];
                        m_actionList.RemoveAt(i);
                        m_paramList.RemoveAt(i);
                        action(param);
                    }
                }
            }
        }

        /// <summary>
        /// Both adds happen under the same lock, keeping the action and parameter lists
        /// index-aligned.
        /// </summary>
        public void RunOnMainThread(System.Action<object> action, object param = null)
        {
            lock (m_actionList)
            {
                m_actionList.Add(action);
                m_paramList.Add(param);
            }
        }

        /// <summary>
        /// Each call starts a new thread. That thread waits in OnRunSubThread until the running
        /// count drops below maxThreads.
        /// </summary>
        public void RunOnSubThread(System.Action action)
        {
            System.Threading.Thread threadIns = new System.Threading.Thread(this.OnRunSubThread);
            threadIns.Start(action);
        }

        private void OnRunSubThread(object action)
        {
            try
            {
                // Polls every millisecond until a worker slot appears free.
                while (numThreads >= maxThreads)
                {
                    System.Threading.Thread.Sleep(1);
                }
                System.Threading.Interlocked.Increment(ref numThreads);
                ((System.Action)action)();
                // An exception thrown by the action is caught and dropped. The finally block
                // lowers the running count on both paths.
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                System.Threading.Interlocked.Decrement(ref numThreads);
            }
        }
    }
    /// <summary>
    /// Static fields rather than constants, so their values can be reassigned at runtime.
    /// </summary>
    public static class PiplineName
    {
        public static int SpritePiline = 0;
        public static int QualityPiline = 1;
    }
}
