/*
 * Acts as the registered "Scene" proxy that switches scenes and reports loading progress. A switch
 * comes from a 12005 reply, GotoScene or a forwarded request. On12005 checks that the target's
 * asset bundle exists, and LoadSceneConfig replaces the registered proxy with one picked by scene
 * id, then by scene type, then a hall default, and gives it a matching BaseScene. StartLoad then
 * counts the work, loads configs, terrain and preload items, and starts the scene, with each
 * finished piece raising intHasLoadedConfigNum. The last intSceneLoadScale steps belong to the
 * level itself: OnStep releases the scene's held activation, OnProcess fills those steps as the
 * level finishes, and OnLoadEnd activates the scene.
 */
using System;
using System.Collections.Generic;
using PureMVC.Patterns;
using PureMVC.Interfaces;
using UnityEngine;
using LuaInterface;
using Resource;

namespace Game.Brivotra
{
    public class BaseSceneProxy : SerializeProxy, IFrameFucAgentHandle, IOnProcessHandle
    {
        public delegate void CalculateCallback();

        /// <summary>
        /// Progress steps kept for loading the level itself. Example with 4 preload items: the
        /// total is 2+5+1+4 = 12 if it starts at zero. The loaders add 1 for terrain, 1 for the
        /// scene config, 1 for the preload file and 4 for the items, so 7 done leaves exactly 5,
        /// which is when OnStep releases the level.
        /// </summary>
        public const int intSceneLoadScale = 5;
        public bool bSwitchSceneClear = false;
        /// <summary>
        /// Static so it spans the proxy swap in LoadSceneConfig. It is set while a switch request
        /// or switch is in progress, which blocks further Send12005 calls, and cleared on a failed
        /// switch, a zero result or OnLoadEnd.
        /// </summary>
        protected static bool m_bInSwitchScene = false;
        //地图配置表
        MapConfigVo m_mapConfigVo = null;
        /// <summary>
        /// Never returns null: a blank MapConfigVo is created on first read, and
        /// PreloadMapHeightData replaces it with the one from the scene config file.
        /// </summary>
        public MapConfigVo mapConfigVo
        {
            get
            {
                if (m_mapConfigVo == null)
                {
                    m_mapConfigVo = new MapConfigVo();
                }
                return m_mapConfigVo;
            }
            set
            {
                m_mapConfigVo = value;
            }
        }
        /// <summary>
        /// 场景配置表
        /// </summary>
        SceneInfoConfigVo m_sceneConfig = null;
        public SceneInfoConfigVo sceneInfo
        {
            get { return m_sceneConfig; }
            // Also pushes the config to SceneManager, so both hold the same scene info.
            set { m_sceneConfig = value; sceneManager.sceneConfigVo = value; }
        }
        /// <summary>
        /// Static so the spawn position from the 12005 reply outlives the old proxy and is seen by
        /// the proxy created for the new scene.
        /// </summary>
        protected static int m_intBornPosX = 0;
        protected static int m_intBornPosY = 0;
        protected Dictionary<string, TerrainData> m_dicTrrainData = new Dictionary<string, TerrainData>();
        /// <summary>
        /// m_intDisPlay counts the progress steps OnProcess has added before the level finished;
        /// m_intInterStep counts frames between those steps.
        /// </summary>
        private int m_intDisPlay = 0;
        private int m_intInterStep = 0;

        private SceneManager m_sceneManager = null;
        protected SceneManager sceneManager
        {
            get
            {
                if (m_sceneManager == null)
                {
                    m_sceneManager = SceneManager.Instance;
                }
                return m_sceneManager;
            }
        }
        protected List<SerializeProxy> m_listProxy = new List<SerializeProxy>();
        private BaseScene m_scene = null;
        public BaseScene scene { get { return m_scene; } }
        /// <summary>
        /// Lookup tables for LoadSceneConfig. Keys in the Id dictionaries are scene ids and are
        /// checked first; keys in the Type dictionaries are scene types. Anything unmatched gets
        /// HallSceneProxy and HallScene.
        /// </summary>
        protected static Dictionary<int, Type> sceneTypeProxyClassDic;
        protected static Dictionary<int, Type> sceneIdProxyClassDic;
        private static Dictionary<int, Type> sceneTypeClassDic;
        protected static Dictionary<int, Type> sceneIdClassDic;
        static BaseSceneProxy()
        {
            sceneTypeProxyClassDic = new Dictionary<int, Type>()
            {
                {100, typeof(LoginSceneProxy)},
                {101, typeof(CreateRoleSceneProxy)},
            };
            sceneIdProxyClassDic = new Dictionary<int, Type>()
            {
            };


            sceneTypeClassDic = new Dictionary<int, Type>()
            {
                {100, typeof(LoginScenes)},
                {101, typeof(CreateRoleScenes)},
            };
            sceneIdClassDic = new Dictionary<int, Type>()
            {
            };
        }

        public BaseSceneProxy()
            : base("Scene")
        {
            SceneManager.Instance.enterSceneType = 0;
            // 添加proto
            AddProtos();
            // The "On12005" request is passed to FrameManager pre-processing with this proxy as
            // the handler, instead of being handled here.
            RegRequest("On12005", delegate(RequestArgs args)
            {
                FrameManager.Instance.DoPreProcess(this, args);
                return null;
            });

        }
        /// <summary>
        /// Uses a direct cast, so it throws InvalidCastException if the registered "Scene" proxy is
        /// of another type.
        /// </summary>
        public static T GetSceneProxy<T>() where T : BaseSceneProxy
        {
            return (T)Facade.Instance.RetrieveProxy("Scene");
        }
        /// <summary>
        /// Rebuilds a PtS12005 from positional request args: result (the target scene id), name, x,
        /// y and dungeon id, with the last three read as Int16. It then runs the normal reply path.
        /// </summary>
        public void OnCallHandle(object obj)
        {
            RequestArgs args = obj as RequestArgs;
            PtS12005 pt = new PtS12005();
            pt.intResult = args.GetArg<int>(0);
            pt.strName = args.GetArg<string>(1);
            pt.stPosX = args.GetArg<System.Int16>(2);
            pt.stPosY = args.GetArg<System.Int16>(3);
            pt.stDungeonId = args.GetArg<System.Int16>(4);
            On12005(pt);
        }
        protected virtual void AddProtos()
        {
            AddProto(12005, On12005, typeof(PtS12005));
        }
        /// <summary>
        /// Switches locally without a server request, with an empty name and position (0,0); an id
        /// of 0 takes the no-switch branch of On12005.
        /// </summary>
        public void GotoScene(int intSceneId)
        {
            PtS12005 pt = new PtS12005();
            pt.intResult = intSceneId;
            pt.strName = string.Empty;
            pt.stPosX = (System.Int16)0;
            pt.stPosY = (System.Int16)0;
            On12005(pt);
        }
        /// <summary>
        /// 请求场景内的npc怪物以及传送门数据
        /// </summary>
        public void Send12002()
        {
            SendNotification("Scene", null, "REQUEST_SCENE_NPC_MONSTER_INFO");
        }
        /// <summary>
        /// 跳转场景
        /// </summary>
        /// <param name="intId"></param>
        public void Send12005(int intSceneId, int intId, int intFlag, int intDungeonId = 0)
        {
            if (!m_bInSwitchScene)
            {
                Debugger.Log(string.Format("@Scene 12005 请求切换场景 SceneId:{0}, intId:{1}, intDungeonId:{2} ", intSceneId, intId, intDungeonId));
                m_bInSwitchScene = true;
                PtC12005 pt = new PtC12005();
                pt.intSceneId = intSceneId;
                // The byte casts keep the low 8 bits, so an intId of 300 is sent as 44; the
                // dungeon id is cut to 16 bits the same way.
                pt.btId = (byte)intId;
                pt.btFlag = (byte)intFlag;
                pt.stDungeonId = (short)intDungeonId;
                SendMessage(12005, pt);
            }
        }
        protected void On12005(object obj)
        {
            PtS12005 pt = obj as PtS12005;
            bool bResult = false;
            // A nonzero result is the target scene id. On success the switching flag stays set and
            // the next scene, dungeon and spawn point are recorded. If the bundle is missing, the
            // flag is cleared, SCENE_ENTER_NORES_FAILED is sent with the current scene id, and
            // On12005Deal is skipped.
            if (pt.intResult != 0)
            {
                bResult = CheckSceneResourceExist(pt.intResult);
                if (bResult)
                {
                    Debugger.Log(string.Format("@Scene 12005 Time:{0} 切换场景成功 场景Id:{1} 场景Name:{2} 坐标:({3},{4}) ", Time.time, pt.intResult, pt.strName, pt.stPosX, pt.stPosY));
                    m_bInSwitchScene = true;

                    sceneManager.intNextSceneId = pt.intResult;
                    sceneManager.intNextDungeonId = pt.stDungeonId;
                    m_intBornPosX = pt.stPosX;
                    m_intBornPosY = pt.stPosY;
                }
                else
                {
                    Debugger.Log(string.Format("@Scene 12005 Time:{0} 切换场景失败，场景资源不存在 场景Id:{1} 场景Name:{2} 坐标:({3},{4}) ", Time.time, pt.intResult, pt.strName, pt.stPosX, pt.stPosY));
                    m_bInSwitchScene = false;
                    int intSceneIdCache = SceneManager.Instance.intSceneId;
                    Facade.Instance.SendNotification("Scene", intSceneIdCache, "SCENE_ENTER_NORES_FAILED");
                }
            }
            else
            {
                // A result of 0 means no scene change: the flag is cleared and On12005Deal is
                // still called, which in this class does nothing for 0.
                bResult = true;
                m_bInSwitchScene = false;
            }
            if (bResult)
            {
                On12005Deal(pt);
            }
        }
        private bool CheckSceneResourceExist(int sceneId)
        {
            SceneInfoConfigVo sceneConfigVo = sceneManager.GetSceneInfoConfigVo(sceneId);
            if (sceneConfigVo != null)
            {
                string strMap = sceneConfigVo.strResId;
                // For example, a strResId of "m1" is checked as "Scenes/m1.assetbundle". The
                // result is also false when the id has no config.
                string strAssetBundle = "Scenes/" + strMap + ".assetbundle";
                return ResourceUtils.Instance.IsResourceExist(strAssetBundle);
            }
            return false;
        }
        /// <summary>
        /// 切换场景页面关闭
        /// </summary>
        protected virtual void On12005Deal(PtS12005 pt)
        {
            if (pt.intResult == 0)
            {
                // 战斗界面不关闭
            }
            else
            {
                LoadSceneConfig(pt.intResult);
            }
        }
        public TerrainData GetTerrainData(string key)
        {
            // Returns null when the key was never loaded.
            if (m_dicTrrainData.ContainsKey(key))
            {
                return m_dicTrrainData[key];
            }
            return null;
        }

        
        private void LoadSceneConfig(int sceneId)
        {
            fltLastTime = Time.realtimeSinceStartup;
            SceneInfoConfigVo sceneConfigVo = sceneManager.GetSceneInfoConfigVo(sceneId);
            // The current proxy is removed first, and its OnRemove frees the old scene before a
            // new proxy takes the same "Scene" name. The new proxy gets its scene through the
            // private field. Without a config only an error is logged, and the current proxy stays
            // registered.
            if (sceneConfigVo != null)
            {
                // 派发退出事件
                Facade.RemoveProxy("Scene");
                SendNotification("Scene", SceneManager.Instance.enterSceneType, "SCENE_OUT_END");

                BaseSceneProxy sceneProxy;
                if (sceneIdProxyClassDic.ContainsKey(sceneConfigVo.intSceneId))
                {
                    sceneProxy = Activator.CreateInstance(sceneIdProxyClassDic[sceneConfigVo.intSceneId]) as BaseSceneProxy;
                }
                else if (sceneTypeProxyClassDic.ContainsKey(sceneConfigVo.intSceneType))
                {
                    sceneProxy = Activator.CreateInstance(sceneTypeProxyClassDic[sceneConfigVo.intSceneType]) as BaseSceneProxy;
                }
                else
                {
                    sceneProxy = new HallSceneProxy();
                }
                sceneProxy.sceneInfo = sceneConfigVo;
                Facade.RegisterProxy(sceneProxy);

                if (sceneIdClassDic.ContainsKey(sceneConfigVo.intSceneId))
                {
                    sceneProxy.m_scene = Activator.CreateInstance(sceneIdClassDic[sceneConfigVo.intSceneId]) as BaseScene;
                }
                else if (sceneTypeClassDic.ContainsKey(sceneConfigVo.intSceneType))
                {
                    sceneProxy.m_scene = Activator.CreateInstance(sceneTypeClassDic[sceneConfigVo.intSceneType]) as BaseScene;
                }
                else
                {
                    sceneProxy.m_scene = new HallScene();
                }
                // Signals that the new proxy and scene exist; the loading itself begins only when
                // StartLoad is called.
                SendNotification("Scene", SceneManager.Instance.enterSceneType, "SceneStartLoading");
            }
            else
            {
                Debug.LogError(string.Format("sceneId:{0} config not exit", sceneId));
            }
        }
        protected override void OnLoadConfig()
        {
            // Each loader raises intHasLoadedConfigNum when its piece finishes: terrain and scene
            // config give one each, and the preload file gives one plus one per item. The onLoaded
            // hook is set before LoadConfig, so a sub-proxy that finishes at once is still
            // counted.
            PreloadMapHeightData();
            PreloadResource(sceneManager.intSceneId.ToString());
            for (int i = 0; i < m_listProxy.Count; i++)
            {
                m_listProxy[i].onLoaded = OnProxyConfigLoaded;
                m_listProxy[i].LoadConfig();
            }
        }
        protected void OnProxyConfigLoaded(SerializeProxy proxy)
        {
            intHasLoadedConfigNum++;
        }
        private void StartPreload(List<PreloadPoolConfigVo> poolList)
        {
            for (int index = 0; index < poolList.Count; index++)
            {
                List<PreloadItemConfigVo> itemList = poolList[index].itemList;
                for (int j = 0; j < itemList.Count; j++)
                {
                    PreloadItemConfigVo itemVo = itemList[j];
                    // UI and Atlas items go through UIModelManager with different path formats.
                    // Shaders are loaded, registered with ShaderManager and unloaded. Any other
                    // type is seeded into GameModelPool under that type. Each completion adds one,
                    // and for models it is added whether or not seeding succeeded.
                    if (itemVo.type == "UI")
                    {
                        UIModelManager.Instance.GetAssetObject(itemVo.resId, (obj, data) =>
                            {
                                intHasLoadedConfigNum += 1;
                            }, true, "UIPrefabs/{0}", null);
                    }
                    else if (itemVo.type == "Atlas")
                    {
                        UIModelManager.Instance.GetAssetObject(itemVo.resId, (obj, data) =>
                            {
                                intHasLoadedConfigNum += 1;
                            }, true, "UIAtla/{0}", null);
                    }
                    else if (itemVo.type == "Shader")
                    {
                        // path and itemVo are declared inside the loop, so each callback keeps its
                        // own item.
                        string path = "Shader/" + itemVo.resId;
                        Resource.ResourceManager.Instance.Load(path, delegate(UnityEngine.Object obj, object param)
                        {
                            ShaderManager.Instance.AddShader(itemVo.resId, obj as Shader);
                            intHasLoadedConfigNum += 1;
                            Resource.ResourceManager.Instance.Unload(path);
                        }, false, true, true);
                    }
                    else
                    {
                        GameModelPool.Instance.SeedModel(itemVo.resId, itemVo.type, (isSuccess) =>
                        {
                            intHasLoadedConfigNum += 1;
                        });
                    }
                }
            }
        }

        /// <summary>
        /// 预加载地图高度配置
        /// </summary>
        protected void PreloadMapHeightData()
        {
            string mapKey = sceneInfo.strMapData;
            if (mapConfigVo != null && !System.String.IsNullOrEmpty(mapKey))
            {
                SceneManager.Instance.GetSceneTerrainData(mapKey, (TerrainData data) =>
                    {
                        // The cache keeps the first terrain loaded for a key; a repeated key is
                        // not overwritten but still counts.
                        if (!m_dicTrrainData.ContainsKey(mapKey))
                        {
                            m_dicTrrainData.Add(mapKey, data);
                        }
                        intHasLoadedConfigNum += 1;
                    });
            }
            else
            {
                // Adds one even with no map data, so the steps still match the total from
                // CalculatePreloadCount.
                intHasLoadedConfigNum += 1;
            }
            UnSerialize<SceneConfigVo>(String.Format("sceneConfig/{0}", sceneInfo.intSceneId), (object seriObj) =>
            {
                SceneConfigVo sceneVo = seriObj as SceneConfigVo;
                if (sceneVo != null)
                {
                    mapConfigVo = sceneVo.mapVo;
                }
                // Counted whether or not the file gave a SceneConfigVo; without one, mapConfigVo
                // stays as it was.
                intHasLoadedConfigNum += 1;
            }, "Config/", true);
        }
        protected void PreloadResource(string name)
        {
            string path = String.Format("preloadConfig/preload_{0}", name);
            UnSerialize<PreloadConfigVo>(path, (object seriObj) =>
            {
                PreloadConfigVo vo = seriObj as PreloadConfigVo;
                if (vo != null)
                {
                    StartPreload(vo.poolList);
                }
                // One step for the preload file itself, on top of the one per item that
                // StartPreload adds.
                intHasLoadedConfigNum += 1;
            }, "Config/", true);
        }
        protected virtual void CalculatePreloadCount(CalculateCallback callback)
        {
            // The fixed parts add 2, intSceneLoadScale and 1, so 8 in all. The method then reads
            // the same preload file PreloadResource uses and adds its item count. Only after that
            // does it call the callback and StartLoadScene, so the scene starts loading once the
            // total is known.
            intAllConfigCount += 2;//地图、低端场景模型
            intAllConfigCount += BaseSceneProxy.intSceneLoadScale; //高端场景
            intAllConfigCount += 1;//技能配置
            UnSerialize<PreloadConfigVo>(String.Format("preloadConfig/preload_{0}", sceneManager.intSceneId), (object seriObj) =>
            {
                PreloadConfigVo vo = seriObj as PreloadConfigVo;
                if (vo != null)
                {
                    for (int i = 0; i < vo.poolList.Count; i++)
                    {
                        intAllConfigCount += vo.poolList[i].itemList.Count;
                    }
                }
                callback();
                StartLoadScene();
            }, "Config/", true);
        }

        /// <summary>
        /// 开始读取
        /// </summary>
        public void StartLoad()
        {
            // 弱服务器加载 
            int intSceneId = SceneManager.Instance.sceneNxData.Get(SceneNxDataDef.intSceneId, 0);
            // Scene ids of 100 and up first switch to the "Loading" level.
            if (intSceneId >= 100)
            {
                Application.LoadLevel("Loading");
            }
            Debugger.Log("StartLoad Time:{0}", Time.realtimeSinceStartup);
            CalculatePreloadCount(LoadConfig);
        }
        private void StartLoadScene()
        {
            // Requires m_scene, which LoadSceneConfig sets on the new proxy.
            m_scene.OnStart();
        }

        public void OnProcess(float time, float tick, object data)
        {
            if (m_scene != null)
            {
                // Runs each frame once OnStep registers it. When the level is ready (LoadedEnd, or
                // Loading with OnLoading true), it adds what is left of the reserved steps and
                // unregisters. Example: with a total of 12 and 7 loaded, if 4 display steps were
                // added the count is 11, and 5-4 = 1 brings it to 12.
                if (m_scene.loadState == SceneLoadState.LoadedEnd || (m_scene.loadState == SceneLoadState.Loading && m_scene.OnLoading()))
                {
                    intHasLoadedConfigNum += (intSceneLoadScale - m_intDisPlay);
                    FrameManager.Instance.RemoveProcess(this);
                }
                else if (intAllConfigCount - 1 > intHasLoadedConfigNum)
                {
                    // Until then the bar creeps forward by one step every third frame, stopping
                    // one short of the total so the final addition lands on it.
                    m_intInterStep++;
                    if (2 < m_intInterStep)
                    {
                        m_intInterStep = 0;
                        m_intDisPlay++;
                        intHasLoadedConfigNum += 1;
                    }
                }
            }
        }

        public override void OnRemove()
        {
            // The scene is freed before the SceneFree notification and before base removal; the
            // monster set table is cleared last.
            ThreadUtils.Instance.ClearAllRequest();
            m_dicTrrainData.Clear();
            if (m_scene != null)
            {
                m_scene.OnFree();
                m_scene = null;
            }
            SendNotification("Scene", SceneManager.Instance.enterSceneType, "SceneFree");
            base.OnRemove();
            sceneManager.sceneNxData.table[SceneNxDataDef.tableMosterSet].Clear();
        }

        protected override void OnStep(int value)
        {
            // Fires when exactly the reserved level steps remain: polling starts each frame and
            // the scene's held activation is released. Every step is also forwarded to the Loading
            // view as LOADING_PROCESS.
            if (intAllConfigCount - intHasLoadedConfigNum == intSceneLoadScale)
            {
                FrameManager.Instance.AddProcess(this, null);
                m_scene.SetConfigComplated(true);
            }
            SendNotification("Loading", value, "LOADING_PROCESS");
        }
        protected override void OnLoadEnd()
        {
            // The order is: flag cleared, scene built, UI definitions, SceneActive, delayed
            // definitions, then SCENE_ENTER_END.
            m_bInSwitchScene = false;
            m_scene.OnActive();
            NxUIDefine.Instance.InitDefine();
            SendNotification("Scene", SceneManager.Instance.enterSceneType, "SceneActive");
            NxUIDefine.Instance.InitDelayDefine();
            SendNotification("Scene", SceneManager.Instance.enterSceneType, "SCENE_ENTER_END");
        }
    }
}
