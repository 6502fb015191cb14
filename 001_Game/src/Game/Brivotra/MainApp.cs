/*
 * Root MonoBehaviour that boots the client and drives the per-frame and fixed-step loops of the
 * other managers. Awake sets frame timing, creates Loom, keeps the screen awake and adds helper
 * components. DoStart reads hash keys and the init URL config first on iPhone, then initialises
 * the facade, the SDK when enabled, phone tools and resource loading. It ends by sending the
 * notification that loads the login scene. Update and FixedUpdate call the managers in a fixed
 * order each tick, and quitting or destroying tears the facade down.
 */
using System;
using System.Collections;
using System.IO;
using UnityEngine;
using Game.Brivotra;
using PureMVC.Interfaces;
using PureMVC.Patterns;
namespace Game.Brivotra
{
    public class MainApp : MonoBehaviour
    {
        private const string initUrlFileName = "initurl";
        private const string initConfigName = "initJsonConfig";
        /// <summary>
        /// Shared by Update and FixedUpdate; holds Time.time or Time.fixedTime depending on which
        /// ran last.
        /// </summary>
        private static float CurTime = 0.0f;
        private DateTime lastPauseTime;

        //程序开始
        private void Awake()
        {
            AppState.bQuitApp = false;

            // Windows editor and player run at 60 fps and every other platform at 30. Both use a
            // 30 Hz fixed step, and the 0.1 s delta cap allows at most 0.1/(1/30) = 3 fixed steps
            // after a stall.
            if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer)
            {
                Application.targetFrameRate = 60;
                Time.fixedDeltaTime = 1.0f / 30.0f;
                Time.maximumDeltaTime = 0.1f;
            }
            else
            {
                Application.targetFrameRate = 30;
                Time.fixedDeltaTime = 1.0f / 30.0f;
                Time.maximumDeltaTime = 0.1f;
            }

            Loom.Create();

            //关闭屏保
            Screen.sleepTimeout = SleepTimeout.NeverSleep;

            //初始化rs子组件
            InitComponent();
        }

        private void Start()
        {
            StartCoroutine(DoStart());
        }

        IEnumerator DoStart()
        {
            // Cleared on every start, so non-iPhone platforms and keys written as "null" leave
            // them empty.
            ResourceUtils.hashFileKey = string.Empty;
            ResourceUtils.hashFullFileKey = string.Empty;
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                //热更热更点击组包脚本生成hashkey, 由于Res.zip被打包进plugin.zip中
                TextAsset hashKeyCfg = Resources.Load("hash_key", typeof(TextAsset)) as TextAsset;
                if (null != hashKeyCfg)
                {
                    // Uses the first two lines, each label:value, taking the part after the first
                    // colon. Fewer than two lines or a missing colon makes the indexing throw.
                    string[] hashConfigs = hashKeyCfg.text.Split(new string[] { "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                    string hashKey = hashConfigs[0].Split(':')[1];
                    if (!hashKey.Equals("null"))
                    {
                        ResourceUtils.hashFileKey = hashKey;
                    }
                    string hashFullKey = hashConfigs[1].Split(':')[1];
                    if (!hashFullKey.Equals("null"))
                    {
                        ResourceUtils.hashFullFileKey = hashFullKey;
                    }
                }
                // Only the iPhone path waits for the init config before the facade is initialised.
                yield return StartCoroutine(LoadInitConfig());
            }

            AppFacade.Instance.Init();
            //SDK初始化
            if (Resource.UpdateManager.isUseSDK)
            {
                // Callbacks are wired before any Init call. The SDK itself is initialised here
                // only when the init config selected server mode.
                SDK.NxSyvemexSDK.Instance.onInitSuccess = this.OnSDKInitSuccess;
                SDK.NxSyvemexSDK.Instance.onInitFailed = this.OnSDKInitFailed;
                if (CSToLuaInterManager.isServerInit)
                {
                    SDK.NxSDKInterface.Instance.Init();
                }
            }

            //初始化核心模块
            PhoneTools.Instance.Init();

            //运行时资源加载模块
            ResourceUtils.Instance.Init();

            //开始启动程序
            Facade.Instance.SendNotification("Login", null, "START_LOADLOGINSCENE");
        }

        public IEnumerator LoadInitConfig()
        {
            string initFilePath = string.Format("{0}/{1}.txt", ChannelConfig.streamingPath, Resource.ResourcePath.GetHashFileName(initUrlFileName));
            string initUrlText = string.Empty;
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            { 
                string filePath = initFilePath.Substring("file://".Length);
                initUrlText = File.ReadAllText(filePath);
            }
            else
            {
                WWW initUrlwww = new WWW(initFilePath);
                yield return initUrlwww;
                // On a load error the URL fields keep their previous values and DoStart continues.
                if (!string.IsNullOrEmpty(initUrlwww.error))
                {
                    Debugger.LogError(string.Format("Load Init Url File Failed: {0}", initUrlwww.error));
                    initUrlwww.Dispose();
                    yield break;
                }
                initUrlText = initUrlwww.text;
                initUrlwww.Dispose();
            }

            // Needs at least five lines: primary URL, backup URL, a date, a day count, and a mode
            // word where "server" sets isServerInit. Fewer lines make the indexing throw.
            string[] urls = initUrlText.Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);
            CSToLuaInterManager.initFirstUrl = urls[0].Trim(new char[] { '\r', '\n', '\t' });
            CSToLuaInterManager.initBackUrl = urls[1].Trim(new char[] { '\r', '\n', '\t' });
            CSToLuaInterManager.initUrlTime = urls[2].Trim(new char[] { '\r', '\n', '\t' });
            CSToLuaInterManager.overTimeDay = int.Parse(urls[3].Trim(new char[] { '\r', '\n', '\t' }));
            CSToLuaInterManager.isServerInit = "server" == urls[4].Trim(new char[] { '\r', '\n', '\t' });

            DateTime past = Convert.ToDateTime(CSToLuaInterManager.initUrlTime);
            DateTime now = DateTime.Now;
            TimeSpan span = now.Subtract(past);
            int dayDiff = span.Days;
            // A configured date more than overTimeDay days away in either direction switches to
            // the backup URL and forces server mode. Example: with a limit of 30, 45 days ago
            // switches. span.Days truncates, so 30.9 days counts as 30 and keeps the primary.
            if (dayDiff > CSToLuaInterManager.overTimeDay || dayDiff < -CSToLuaInterManager.overTimeDay)
            {
                CSToLuaInterManager.isServerInit = true;
                CSToLuaInterManager.initFirstUrl = CSToLuaInterManager.initBackUrl;
            }
            yield return 0;
        }


        /// <summary>
        /// Clearing both callbacks stops later SDK init results from reaching this object.
        /// </summary>
        private void OnSDKInitSuccess()
        {
            SDK.NxSyvemexSDK.Instance.onInitSuccess = null;
            SDK.NxSyvemexSDK.Instance.onInitFailed = null;
            Game.Brivotra.Debugger.Log("---------SDK Init Success------");
        }

        private void OnSDKInitFailed(string msg)
        {
            Game.Brivotra.Debugger.Log("---------SDK Init Failed, Re Init SDK------");
            // Every failure starts another Init straight away, with no delay or count.
            SDK.NxSDKInterface.Instance.Init();
        }


        private void OnDestroy()
        {
            // OnApplicationQuit also calls Remove, so on quit it can run from both places.
            AppFacade.Instance.Remove();
        }

        private void OnApplicationQuit()
        {
            // The quit flag is set before teardown so code running during Remove and Disconnect
            // can see the app is closing.
            AppState.bQuitApp = true;

            AppFacade.Instance.Remove();

            GameNetWork.Instance.Disconnect();
        }

        public void OnApplicationPause(bool pauseStatus)
        {
        }

        private void OnApplicationFocus(bool hasFocus)
        {
        }

        private void Update()
        {
            // Render order: pre-render, all objects, late render, then the camera. The camera
            // therefore follows this frame's final object positions.
            CurTime = Time.time;
            // The smoothed delta feeds camera moves, so their speed tracks an averaged frame time
            // rather than single spikes.
            float fDeltaTime = Time.smoothDeltaTime;

            //渲染帧 逻辑前
            FrameManager.Instance.PreRender(CurTime, fDeltaTime);

            //渲染帧 逻辑中
            NxObjectManager.Instance.RenderAll(CurTime, fDeltaTime);

            //渲染帧 逻辑后
            FrameManager.Instance.LateRender(CurTime, fDeltaTime);

            //摄像机帧
            CameraManager.Instance.Render(CurTime, fDeltaTime);

            //监听android后退按钮
            if (Input.GetKeyDown(KeyCode.Escape) && Resource.UpdateManager.isUseSDK)
            {
                // Escape maps to the Android back button and is handled only when the SDK is in
                // use.
                Facade.Instance.SendNotification("MainMenu", null, "CloseLastViewProxy");
            }
        }

        private void FixedUpdate()
        {
            // Fixed-step order: network first, then timers, object logic, the render pipeline,
            // camera logic and sound. Incoming messages are therefore handled before the logic of
            // the same step.
            CurTime = Time.fixedTime;
            float fDeltaTime = Time.fixedDeltaTime;

            //服务器监听响应帧
            GameNetWork.Instance.Update(CurTime, fDeltaTime);

            //生命周期监控
            NxTimer.Instance.Update(CurTime, fDeltaTime);

            //渲染帧 逻辑前
            FrameManager.Instance.PreProcess(CurTime, fDeltaTime);

            //渲染帧 逻辑中
            NxObjectManager.Instance.UpdateAll(CurTime, fDeltaTime);

            //渲染帧 逻辑后
            FrameManager.Instance.LateProcess(CurTime, fDeltaTime);

            //图形管线逻辑帧
            PiplineManager.Instance.OnProcess(CurTime, fDeltaTime);

            //摄像机帧
            CameraManager.Instance.OnProcess(CurTime, fDeltaTime);

            //声音系统
            SoundManager.Instance.Update(CurTime, fDeltaTime);
        }

        /**
         * 初始化rs子组件
         */

        private void InitComponent()
        {
            // Keyboard and ping helpers are added only for non-Release version types.
            if (Resource.UpdateManager.versionType != Resource.VersionType.Release)
            {
                gameObject.AddComponent(typeof(MonoKeyboard));
                gameObject.AddComponent(typeof(MonoNetPing));
            }
            gameObject.AddComponent(typeof(LiveAcrossLevels));
            gameObject.AddComponent(typeof(ClientErrorHandle));
        }

        private void ReconnectSocket()
        {
            GameNetWork.Instance.Disconnect();
            Facade.Instance.SendNotification("Login", "game", "SocketExption");
        }
    }
}
