/*
 * Shows the resource-update loading screen and keeps it in step with a shared UpdateStateMVo. Init
 * builds an NGUI root, panel and UI camera, then loads the UIUpdate bundle, instantiates its view
 * prefab and attaches this component. Awake then loads background textures, a font and an atlas
 * asynchronously, counting completions until the platform-dependent total is reached and the
 * one-shot completion callback runs. Each frame Update reads the state object's phase and sizes,
 * rewrites the tip and progress labels with animated dots and sets the bar width, and hides the
 * view once the phase reaches End.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Resource;
using PluginSDK;
using LitJson;

namespace Resource
{
    /// <summary>
    /// Static fields hand the callbacks, load counter and state object from the static Init to the
    /// instance that is created later inside the bundle-load callback.
    /// </summary>
    public class UpdateProcessView : MonoBehaviour
    {
        static private System.Action _call = null;
        static private System.Action _closeCallack = null;
        static private UpdateStateMVo _updateStateMVo = null;
        /// <summary>
        /// Counts finished asset loads since the last Init; CheckCompletedAndCall compares it with
        /// _needLoadNum.
        /// </summary>
        static private int _loadNum = 0;
        /// <summary>
        /// Awake overwrites this with the number of loads it actually starts: 3 (one background,
        /// font, atlas), or 4 on Android phones where two background layers load.
        /// </summary>
        static private int _needLoadNum = 3;
        /// <summary>
        /// Set to the most recently awakened view.
        /// </summary>
        static public UpdateProcessView _instance = null;

        /// <summary>
        /// Five suffixes from no dots to four; Update advances the index after each 0.2 s, so the
        /// dots cycle about once a second and restart empty whenever the phase changes.
        /// </summary>
        static private string[] DotStr = { string.Empty, ".", "..", "...", "...." };
        /// <summary>
        /// Divisor that turns byte counts into the "M" figures of the download tip: 4194304 bytes
        /// shows as 4194304 / 2097152 = "2.00".
        /// </summary>
        private float m_fltRate = (float)(1024 * 1024 * 2f);
        private Vector3 underInitPos = new Vector3(0f, -26f, 0f);
        private Vector3 objBarInitPos = new Vector3(0f, 2f, 0f);
        /// <summary>
        /// This key and the next are compared in SetRecordPoint and sent as the event's "type"
        /// field.
        /// </summary>
        private string m_strCheckResources = "CheckResources";
        private string m_strUpdateResources = "UpdateResources";
        /// <summary>
        /// Cleared after the first check-resources point is sent, so that point goes out once per
        /// view.
        /// </summary>
        private bool m_isCheckResources = true;
        /// <summary>
        /// False blanks the iPhone tip text in several phases; GotInitJsonData sets it from the
        /// LoadingBar flag.
        /// </summary>
        private bool isShowLoadText = true;
        
        /// <summary>
        /// Pixel width of a full bar; Awake takes it from the fill sprite, and Update re-reads it
        /// from the bar background sprite every frame.
        /// </summary>
        int m_intBarW;
        GameObject m_go;              // 加载进度条
        UITexture m_texBg;            // 背景
        UITexture m_texBg2;            // 背景2

        UILabel m_updateTipsLabel;
        UILabel m_updateProgressLabel;
        UISprite m_updateProgressSprite;
        UISprite m_bgProgressSprite;
        UISprite m_bgUnderSprite;

        UpdateStateMVo m_updateStateMvo;
        /// <summary>
        /// Phase shown in the previous frame; a change resets the dot animation.
        /// </summary>
        UpdateState lastUpdateState;
        int dotNum = 0;
        float dotTick = 0f;

        /// <summary>
        /// Remembered by SetUpdateProgressPivot so repeated calls for the same side do nothing.
        /// </summary>
        bool m_isUpdateProgressLeft = false;

        /// <summary>
        /// Built on the first download report with keys 10, 20 … 100 all false; a key turns true
        /// once that milestone has been reported.
        /// </summary>
        Dictionary<int, bool> m_checkUpdateDic = null;

        /// <summary>
        /// Update reads the state through this field every frame, so it has to be assigned before
        /// the first frame; Init does so right after AddComponent.
        /// </summary>
        public UpdateStateMVo updateStateMvo
        {
            set { m_updateStateMvo = value; }
        }

        /// <summary>
        /// 设置更新状态管理器
        /// </summary>
        /// <param name="call">
        /// 加载完成回调
        /// </param>
        static public void Init(UpdateStateMVo mvo, System.Action call, System.Action closeCallack= null)
        {
            // Reuses an existing "UI Root" object when there is one, otherwise creates it; either
            // way it is put on the UI layer that the camera below renders.
            GameObject mUIRoot2D = GameObject.Find("UI Root");
            if (mUIRoot2D == null)
            {
                mUIRoot2D = new GameObject("UI Root");
            }
            mUIRoot2D.layer = LayerMask.NameToLayer("UI");

            UIRoot mUIRoot = mUIRoot2D.GetComponent<UIRoot>();
            if (mUIRoot == null)
            {
                mUIRoot = mUIRoot2D.AddComponent<UIRoot>();
            }
            // Lays out for a 1280x720 design fitted to screen height on mobiles, so the horizontal
            // extent follows the screen's aspect ratio.
            mUIRoot.scalingStyle = UIRoot.Scaling.ConstrainedOnMobiles;
            mUIRoot.fitHeight = true;
            mUIRoot.fitWidth = false;
            mUIRoot.manualWidth = 1280;         //best width and height
            mUIRoot.manualHeight = 720;

            UIPanel mPanel = mUIRoot2D.GetComponent<UIPanel>();
            if (mPanel == null)
            {
                mPanel = mUIRoot2D.AddComponent<UIPanel>();
            }
            mPanel.depth = -1;

            // A new camera is added on every Init call, even when the root already existed; it
            // clears only depth at depth 2, drawing the UI over cameras of lower depth.
            GameObject go = new GameObject("Camera");
            go.transform.parent = mUIRoot2D.transform;
            UnityEngine.Camera windowCamera = go.AddComponent<UnityEngine.Camera>();
            windowCamera.depth = 2;
            windowCamera.clearFlags = CameraClearFlags.Depth;
            windowCamera.orthographic = true;
            windowCamera.orthographicSize = 1;
            windowCamera.nearClipPlane = -10;
            windowCamera.farClipPlane = 10;
            // Renders and takes events from the UI layer only; the same mask feeds the UICamera's
            // receiver mask.
            windowCamera.cullingMask = 1 << LayerMask.NameToLayer("UI");
            windowCamera.eventMask = windowCamera.cullingMask;

            UICamera mUICamera = go.AddComponent<UICamera>();
            mUICamera.eventType = UICamera.EventType.UI_2D;
            mUICamera.eventReceiverMask = windowCamera.cullingMask;
            mUICamera.autoHideCursor = false;
            mUICamera.debug = false;

            // Counter and callbacks are stored before the asynchronous load starts, because the
            // view's Awake and its asset loads run only after the bundle arrives.
            _loadNum = 0;
            _call = call;
            _closeCallack = closeCallack;


            // Once the UIUpdate bundle is available, the prefab is cloned under the root;
            // AddComponent runs the new component's Awake at once, and the state object is handed
            // over just after.
            UpdateManager.Instance.LoadOrDownload(new AssetBundleFileInfo("UIPrefabs/UIUpdate", true, false), (fileInfo) =>
            {
                GameObject goAsset = fileInfo.bundle.Load("UIUpdateView") as GameObject;
                GameObject uiObj = NGUITools.AddChild(mUIRoot2D, goAsset);
                UpdateProcessView uiScript = uiObj.AddComponent<UpdateProcessView>();
                uiScript.updateStateMvo = mvo;
                _updateStateMVo = mvo;

                // The bundle is released only after its prefab has been cloned.
                fileInfo.Unload(false);

                return;
            }, true, true);
        }

        /// <summary>
        /// Returns the state object stored by the last Init's load, or null before the UIUpdate
        /// bundle has been handled.
        /// </summary>
        static public UpdateStateMVo GetUpdateState()
        {
            return _updateStateMVo;
        }

        /// <summary>
        /// Every asset-load callback in Awake calls this; when the count reaches _needLoadNum the
        /// completion callback runs and is cleared, so it fires once, e.g. on the fourth of four
        /// loads on an Android phone.
        /// </summary>
        private void CheckCompletedAndCall()
        {
            _loadNum++;
            if (_loadNum >= _needLoadNum)
            {
                if (_call != null)
                {
                    _call();
                    _call = null;
                }
            }
        }

        /// <summary>
        /// Finds the child widgets by path, then starts the asynchronous loads, setting
        /// _needLoadNum for the chosen platform branch before starting them.
        /// </summary>
        void Awake()
        {
            _instance = this;

            m_texBg = NxUICommonTools.GetChild<UITexture>(this.gameObject, "Bg");
            m_texBg2 = NxUICommonTools.GetChild<UITexture>(this.gameObject, "Bg/Bg2");
            m_updateTipsLabel = NxUICommonTools.GetChild<UILabel>(this.gameObject, "Container/Label");
            m_updateProgressLabel = NxUICommonTools.GetChild<UILabel>(this.gameObject, "Container/Label2");
            m_updateProgressLabel.gameObject.SetActive(true);
            m_updateProgressSprite = NxUICommonTools.GetChild<UISprite>(this.gameObject, "Loading_back/Loading_jindu");
            m_bgProgressSprite = NxUICommonTools.GetChild<UISprite>(this.gameObject, "Loading_back");
            m_bgUnderSprite = NxUICommonTools.GetChild<UISprite>(this.gameObject, "Under");

            m_intBarW = m_updateProgressSprite.width;
            // Android picks one HD background for pads or two layered images for phones; other
            // platforms load one background chosen for iPhone X, pads or the default.
            if (Application.platform == RuntimePlatform.Android)
            {
                if (UpdateManager.Instance.isPad())
                {
                    _needLoadNum = 3;
                    string hashName = ResourcePath.GetHashFileName("updateloading_hd") + ".jpg";
                    UpdateManager.Instance.LoadStreamAssetTexture(hashName, (fileInfo) =>
                    {
                        m_texBg.mainTexture = fileInfo;
                        m_texBg.MarkAsChanged();

                        CheckCompletedAndCall();
                        return;
                    });
                }
                else {
                    // Two background layers plus the font and atlas make four loads.
                    _needLoadNum = 4;
                    string hashName = ResourcePath.GetHashFileName("loadinglayer1") + ".jpg";
                    UpdateManager.Instance.LoadStreamAssetTexture(hashName, (fileInfo) =>
                    {
                        m_texBg.mainTexture = fileInfo;
                        m_texBg.MarkAsChanged();

                        CheckCompletedAndCall();
                        return;
                    });

                    string hashName2 = ResourcePath.GetHashFileName("loadinglayer2") + ".png";
                    UpdateManager.Instance.LoadStreamAssetTexture(hashName2, (fileInfo) =>
                    {
                        m_texBg2.mainTexture = fileInfo;
                        m_texBg2.MarkAsChanged();

                        CheckCompletedAndCall();
                        // The second layer is shown only once its texture has arrived.
                        m_texBg2.gameObject.SetActive(true);
                        return;
                    });

                }
            }
            else {
                _needLoadNum = 3;
	            string hashName = ResourcePath.GetHashFileName("updateloading")+".jpg";
	            
	            // The iPhone X check takes precedence over the pad check when both would match.
	            if(UpdateManager.Instance.isIphoneX()){
	                hashName = ResourcePath.GetHashFileName("updateloading_ipx")+".jpg";
	            }else if(UpdateManager.Instance.isPad()){
	                hashName = ResourcePath.GetHashFileName("updateloading_hd")+".jpg";
	            }
	            
	            UpdateManager.Instance.LoadStreamAssetTexture(hashName, (fileInfo) =>
	            {
	                m_texBg.mainTexture = fileInfo;
	                m_texBg.MarkAsChanged();
	
	                CheckCompletedAndCall();
	                return;
	            });

            }

            // Both labels get the same TrueType font from the bundle's main asset, then the bundle
            // is released and the load counted.
            UpdateManager.Instance.LoadOrDownload(new AssetBundleFileInfo("Font/FontSimhei", true, false), (fileInfo) =>
            {
                m_updateTipsLabel.trueTypeFont = fileInfo.bundle.mainAsset as UnityEngine.Font;
                m_updateTipsLabel.MarkAsChanged();
                m_updateProgressLabel.trueTypeFont = fileInfo.bundle.mainAsset as UnityEngine.Font;
                m_updateProgressLabel.MarkAsChanged();

                fileInfo.Unload(false);

                CheckCompletedAndCall();
                return;
            }, true, true);

            // One atlas serves the bar fill, the bar background and the underline sprite.
            UpdateManager.Instance.LoadOrDownload(new AssetBundleFileInfo("UIAtla/AtlasMainMenuB", true, false), (fileInfo) =>
            {
                UnityEngine.GameObject go = fileInfo.bundle.mainAsset as UnityEngine.GameObject;
                UIAtlas atlas = go.GetComponent<UIAtlas>();
                m_updateProgressSprite.atlas = atlas;
                m_updateProgressSprite.MarkAsChanged();

                m_bgProgressSprite.atlas = atlas;
                m_bgProgressSprite.MarkAsChanged();

                m_bgUnderSprite.atlas = atlas;
                m_bgUnderSprite.MarkAsChanged();

                fileInfo.Unload(false);

                CheckCompletedAndCall();
                return;
            }, true, true);
        }

        void Update()
        {
            if (m_updateTipsLabel != null && m_updateProgressLabel != null)
            {
                // A phase change restarts the dot animation from no dots.
                if (lastUpdateState != m_updateStateMvo.m_updateState)
                {
                    lastUpdateState = m_updateStateMvo.m_updateState;
                    dotTick = 0f;
                    dotNum = 0;
                }

                // Steps the dots after more than 0.2 s of accumulated frame time; the modulo wraps
                // index 4 back to 0.
                dotTick += UnityEngine.Time.deltaTime;
                if (dotTick > 0.2f)
                {
                    dotTick = 0f;
                    dotNum =(dotNum+1)%DotStr.Length;
                }

                // The full bar width follows the background sprite, so the fill scales with it.
                m_intBarW = m_bgProgressSprite.width;
    
                switch (m_updateStateMvo.m_updateState)
                {
                    case UpdateState.Connecting:
                        // On iPhone the tips for connecting, unzipping, finishing and the
                        // no-download check can be blanked through isShowLoadText; other platforms
                        // always show them.
                        if (Application.platform == RuntimePlatform.IPhonePlayer)
                        {
                            if (isShowLoadText)
                            {
                                m_updateTipsLabel.text = string.Format("Checking resources update {0}", DotStr[dotNum]);
                            }
                            else {
                                m_updateTipsLabel.text = string.Empty;
                            }
                        }
                        else {
                            m_updateTipsLabel.text = string.Format("Waiting to load config. {0}", DotStr[dotNum]);
                        }
                        m_updateProgressLabel.text = string.Empty;
                        m_updateProgressSprite.width = 0;
                        break;
                    case UpdateState.Uncompress:
    
                        // Fraction of unzipped bytes: 30 of 120 gives 0.25, shown as "25%" and a
                        // fill of 0.25 × bar width.
                        float percentage = (float)m_updateStateMvo.m_currentUncompressSize / (float)m_updateStateMvo.m_totalUncompressSize;
                        if (Application.platform == RuntimePlatform.IPhonePlayer)
                        {
                            if (isShowLoadText)
                            {
                                m_updateTipsLabel.text = string.Format("Checking resources update {0}%{1}", (int)(percentage * 100), DotStr[dotNum]);
                            }
                            else {
                                m_updateTipsLabel.text = string.Empty;
                            }
             
                        }
                        else {
                            m_updateTipsLabel.text = string.Format("Unzipping resources {0}%{1}", (int)(percentage * 100), DotStr[dotNum]);
                        }
    
                        m_updateProgressLabel.text = string.Empty;
                        m_updateProgressSprite.width = (int)(percentage * m_intBarW);
                        break;
                    case UpdateState.UpdateEnd:
                        if (Application.platform == RuntimePlatform.IPhonePlayer)
                        {
                            if (isShowLoadText)
                            {
                                m_updateTipsLabel.text = string.Format("Check complete, latest version confirmed {0}", DotStr[dotNum]);
                            } else {
                                m_updateTipsLabel.text = string.Empty;
                            }
                        }
                        else {
                            m_updateTipsLabel.text = string.Format("Check completed, loading config. (does not use internet) {0}", DotStr[dotNum]);
                        }
                        m_updateProgressLabel.text = string.Empty;
                        m_updateProgressSprite.width = 0;
                        break;
                    // Hiding the view stops further Update calls and runs the close callback.
                    case UpdateState.End:
                        CloseView();
                        break;
                    // The loading phases from here to LuaRequireFirst show a fixed tip and leave
                    // the bar width as the previous phase set it.
                    case UpdateState.LoadDll:
                        m_updateTipsLabel.text = string.Format("Load codebase config. {0}", DotStr[dotNum]);
                        m_updateProgressLabel.text = string.Empty;
                        break;
                    case UpdateState.LoadDll2:
                        m_updateTipsLabel.text = string.Format("Instantiate codebase config. {0}", DotStr[dotNum]);
                        m_updateProgressLabel.text = string.Empty;
                        break;
                    case UpdateState.LoadDll3:
                        m_updateTipsLabel.text = string.Format("Initialize naming space {0}", DotStr[dotNum]);
                        m_updateProgressLabel.text = string.Empty;
                        break;
                    case UpdateState.LoadDll4:
                        m_updateTipsLabel.text = string.Format("Add required part {0}", DotStr[dotNum]);
                        m_updateProgressLabel.text = string.Empty;
                        break;
                    case UpdateState.MainCSAwake:
                        m_updateTipsLabel.text = string.Format("Initialize codebase config. {0}", DotStr[dotNum]);
                        m_updateProgressLabel.text = string.Empty;
                        break;
                    case UpdateState.InitShader:
                        m_updateTipsLabel.text = string.Format("Initialize Model config. {0}", DotStr[dotNum]);
                        m_updateProgressLabel.text = string.Empty;
                        break;
                    case UpdateState.WrapRegister:
                        m_updateTipsLabel.text = string.Format("Initialize OS Config. {0}", DotStr[dotNum]);
                        m_updateProgressLabel.text = string.Empty;
                        break;
                    case UpdateState.LuaStartMain:
                        m_updateTipsLabel.text = string.Format("Check environment {0}", DotStr[dotNum]);
                        m_updateProgressLabel.text = string.Empty;
                        break;
                    case UpdateState.LuaRequireFirst:
                        m_updateTipsLabel.text = string.Format("Load OS config. {0}", DotStr[dotNum]);
                        m_updateProgressLabel.text = string.Empty;
                        break;
                    // Any other phase counts as still checking while no downloads are pending, and
                    // as download progress otherwise.
                    default:
                        if (m_updateStateMvo.m_totalUpdateCount <= 0)
                        {
                            if (Application.platform == RuntimePlatform.IPhonePlayer)
                            {
                                if (isShowLoadText)
                                {
                                    m_updateTipsLabel.text = string.Format("Checking resources update {0}", DotStr[dotNum]);
                                }
                                else {
                                    m_updateTipsLabel.text = string.Empty;
                                }
                            }
                            else {
                                m_updateTipsLabel.text = string.Format("Checking config. {0}", DotStr[dotNum]);
                            }
    
                            m_updateProgressLabel.text = string.Empty;
    
                            // Sends the check-resources point only on the first such frame, since
                            // SetRecordPoint clears m_isCheckResources.
                            if (UpdateManager.isUseSDK && m_isCheckResources)
                            {
                                //大厅检测资源埋点
                                SetRecordPoint(m_strCheckResources);
                            }
    
                            m_updateProgressSprite.width = 0;
                        }
                        else {
                            // Shows completed and total sizes through m_fltRate with two decimals,
                            // then finished and total file counts.
                            m_updateTipsLabel.text = string.Format("Total({0}M/{1}M)({2}/{3})", (m_updateStateMvo.m_currentUpdateSize / m_fltRate).ToString("f2"), (m_updateStateMvo.m_totalUpdateSize / m_fltRate).ToString("f2"), m_updateStateMvo.m_currentUpdateCount, m_updateStateMvo.m_totalUpdateCount);
                            
							int percent = (int)(m_updateStateMvo.m_currentDownloadPercentages * 100);
                            
                            m_updateProgressLabel.text = string.Format("Downloading resources ({0}%)", percent );
                            
                            // Bar covers finished files plus the bytes of the file in flight: bar
                            // 400, 4,000,000 done, 1,000,000 in flight, 10,000,000 total gives 400
                            // × 5,000,000 / 10,000,000 = 200.
                            float numberOfBytes = m_updateStateMvo.m_currentUpdateSize + m_updateStateMvo.m_currentBytesDownloaded;
                            m_updateProgressSprite.width = (int)(m_intBarW * numberOfBytes / m_updateStateMvo.m_totalUpdateSize);
    
    
                            // Reports the completed share as a percentage; SetRecordPoint keeps
                            // only multiples of ten, each once.
                            if (UpdateManager.isUseSDK)
                            {
                                //进度条方式
                                SetRecordPoint(m_strUpdateResources, (int)(m_updateStateMvo.m_currentUpdateSize / m_updateStateMvo.m_totalUpdateSize * 100));
                            }
                        }
                        break;
                }
            }
         
        }

        /// <summary>
        /// Builds a JSON event with type, Unix time in whole seconds and device id and passes it to
        /// the SDK's RecordPoint method; types other than the two known keys send nothing.
        /// </summary>
        private void SetRecordPoint(string type, int value = 0)
        {
            if (type == m_strCheckResources)
            {
                TimeSpan ts = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0);
                long timestamp = Convert.ToInt64(ts.TotalSeconds);
                string timestampStr = timestamp.ToString();
                m_isCheckResources = false;

                JsonData jd = new JsonData();
                jd["type"] = type;
                jd["time"] = timestampStr;
                jd["deviceId"] = NxSDKInterfaceInit.Instance.GetDeviceId();
                NxSDKInterfaceInit.Instance.syveMexInvokeMethod("RecordPoint", jd.ToJson());
            }
            else if (type == m_strUpdateResources)
            {
                if (m_checkUpdateDic == null)
                {
                    m_checkUpdateDic = new Dictionary<int, bool>();
                    for (int i = 10; i <= 100; i += 10)
                    {
                        m_checkUpdateDic.Add(i, false);
                    }
                }

                // Only the milestones 10 to 100 are sent: 37 is dropped, 40 is sent the first time
                // and ignored afterwards, and 0 is never sent.
                if (value != 0 && value % 10 == 0)
                {
                    value = value - value % 10;
                    if (m_checkUpdateDic.ContainsKey(value))
                    {
                        if (!m_checkUpdateDic[value])
                        {
                            m_checkUpdateDic[value] = true;
                            TimeSpan ts = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0);
                            long timestamp = Convert.ToInt64(ts.TotalSeconds);
                            string timestampStr = timestamp.ToString();
                            JsonData jd = new JsonData();
                            jd["type"] = type;
                            jd["value"] = value;
                            jd["time"] = timestampStr;
                            jd["deviceId"] = NxSDKInterfaceInit.Instance.GetDeviceId();
                            NxSDKInterfaceInit.Instance.syveMexInvokeMethod("RecordPoint", jd.ToJson());
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Switches the progress label's anchoring between left and center, returning at once when
        /// the side is unchanged; both branches use the same local position, so only the pivot
        /// differs.
        /// </summary>
        private void SetUpdateProgressPivot(bool isLeft = false)
        {
            if (m_isUpdateProgressLeft != isLeft)
            {
                m_isUpdateProgressLeft = isLeft;
            }
            else {
                return;
            }

            if (isLeft)
            {
                m_updateProgressLabel.transform.localPosition = new Vector3(-112f, 48f, 0f);
                m_updateProgressLabel.pivot = UIWidget.Pivot.Left;
            }
            else {
                m_updateProgressLabel.transform.localPosition = new Vector3(-112f, 48f, 0f);
                m_updateProgressLabel.pivot = UIWidget.Pivot.Center;
            }
        }

        /// <summary>
        /// Reads data.LoadingBar: "1" or an absent key shows the bar sprites at full alpha
        /// (underline at 0.58) and the iPhone tips; any other value makes the three sprites fully
        /// transparent and blanks those tips.
        /// </summary>
        public void GotInitJsonData(JsonData jd)
        {
            JsonData data = jd["data"];
            if (((IDictionary)data).Contains("LoadingBar"))
            {
                string loadingBar = (string)data["LoadingBar"];

                if (loadingBar == "1")
                {
                    m_updateProgressSprite.color = new Color(1, 1, 1, 1);
                    m_bgProgressSprite.color = new Color(1, 1, 1, 1);
                    m_bgUnderSprite.color = new Color(1, 1, 1, 0.58f);
                    isShowLoadText = true;
                }
                else {
                    m_updateProgressSprite.color = new Color(1, 1, 1, 0);
                    m_bgProgressSprite.color = new Color(1, 1, 1, 0);
                    m_bgUnderSprite.color = new Color(1, 1, 1, 0);
                    isShowLoadText = false;
                }
            }
            else {
                m_updateProgressSprite.color = new Color(1, 1, 1, 1);
                m_bgProgressSprite.color = new Color(1, 1, 1, 1);
                m_bgUnderSprite.color = new Color(1, 1, 1, 0.58f);
                isShowLoadText = true;
            }

        }


        /// <summary>
        /// Reports the 100% download milestone (nothing is sent if it already went out), hides the
        /// view and runs the close callback once.
        /// </summary>
        public void CloseView()
        {
            SetRecordPoint(m_strUpdateResources, 100);

            gameObject.SetActive(false);
            if(_closeCallack != null)
            {
                _closeCallack();
                _closeCallack = null;
            }
        }

        /// <summary>
        /// Reactivating resumes Update; the close callback stays cleared if CloseView already ran
        /// it.
        /// </summary>
        public void OpenView()
        {
            gameObject.SetActive(true);
        }

        /// <summary>
        /// Reports the final milestone, drops the references to the loaded textures, atlas and
        /// fonts, then asks Unity to unload unused assets and run a garbage collection so the
        /// released assets can be freed.
        /// </summary>
        void Destroy()
        {
            SetRecordPoint(m_strUpdateResources, 100);

            m_texBg.mainTexture = null;
            m_texBg2.mainTexture = null;
            m_bgProgressSprite.atlas = null;
            m_updateProgressSprite.atlas = null;
            m_updateTipsLabel.trueTypeFont = null;
            m_updateProgressLabel.trueTypeFont = null;
            m_bgUnderSprite.atlas = null;

            Resources.UnloadUnusedAssets();
            GC.Collect();
        }
    }
}
