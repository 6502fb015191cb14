/*
 * Lazily created singleton that holds the scene state shared across the game. It keeps config
 * lookups by scene, NPC and monster id, plus two NxData caches: one for the current scene and one
 * for the map. It also owns static scene, map and player objects, each created on first access and
 * bound to those caches. Assigning sceneConfigVo moves the current scene and dungeon ids into the
 * "last" slots before writing the new scene. ReleaseRes uses intNextSceneId to decide which
 * resource groups survive a switch. Proxies are looked up through the PureMVC facade.
 */
using System.Collections.Generic;
using PureMVC.Interfaces;
using UnityEngine;



/// <summary>
/// 地图管理器
/// </summary>
namespace Game.Brivotra
{
    /// <summary>
    /// 管理器 
    /// </summary>
    public class SceneManager
    {
        public delegate void OnSwitchSceneBack(bool sus);
        /// <summary>
        /// Holds a callback that takes a success flag for a scene switch. This class only stores
        /// it.
        /// </summary>
        public OnSwitchSceneBack onSwitchback;
        #region 管理器的单例及构造函数
        /// <summary>
        /// Set on the first read of Instance and reused afterwards.
        /// </summary>
        static SceneManager mInstance = null;               //管理器静态接口
        /// <summary>
        /// Filled on the first read of terrainProxy. It stays null, and is looked up again, until
        /// the facade returns a TerrainProxy.
        /// </summary>
        TerrainProxy m_terrainProxy;                        //地形代理

        public bool bFirstInToScene = true;                 //标志第一次进入当前场景
        /// <summary>
        /// Keep-alive resource settings that ReleaseRes consults. They are keyed by scene id, then
        /// by dungeon type, then by scene type.
        /// </summary>
        public LiveAcrossConfig voSceneLiveRes = new LiveAcrossConfig();  //永久性的资源

        public Dictionary<int, SceneInfoNpcSetVo> dicSceneNpcSetConfig = new Dictionary<int, SceneInfoNpcSetVo>();
        public Dictionary<int, SceneInfoMonSetVo> dicSceneMonSetConfig = new Dictionary<int, SceneInfoMonSetVo>();
        /// <summary>
        /// Checked before dicSpecialSceneConfig, so a scene id present in both resolves to this
        /// table's entry.
        /// </summary>
        public Dictionary<int, SceneInfoConfigVo> dicSceneConfigInfo = new Dictionary<int, SceneInfoConfigVo>();  //配置表里的场景信息
        /// <summary>
        /// Filled by AddSpeciallSceneConfig.
        /// </summary>
        public Dictionary<int, SceneInfoConfigVo> dicSpecialSceneConfig = new Dictionary<int, SceneInfoConfigVo>(); //特殊场景信息

        public SceneInfoConfig SceneInfoConfig;              //场景配置信息
        LuaSpriteObj m_playerLua;                           //玩家脚本精灵对象

        LuaMapObj m_luaMapObj;                              //地图脚本对象
        int m_enterSceneType;                               //进入场景类型

        /// <summary>
        /// Read by ReleaseRes to choose which resources to keep for the incoming scene.
        /// </summary>
        public int intNextSceneId;                          //下个场景的Id
        /// <summary>
        /// Copied into the scene data as the new dungeon id when sceneConfigVo is assigned. It must
        /// be set before that assignment.
        /// </summary>
        public int intNextDungeonId;                        //下个场景的副本Id

        /// <summary>
        /// Backs mapNxData and mapObjStatic. ResetData clears its list and table.
        /// </summary>
        NxData m_mapNxData = new NxData();                 //地图用的缓存数据集成
        /// <summary>
        /// Backs sceneNxData, the scene id properties and sceneObjStatic. sceneConfigVo writes into
        /// it.
        /// </summary>
        NxData m_sceneNxdata = new NxData();                //当前场景用的缓存数据结合

        //场景静态数据对象
        NxSceneObj m_sceneObjStatic;                        //场景静态对象

        //地图静态数据对象
        NxMapObj m_mapObjStatic;                            //地图静态对象

        //玩家静态对象
        NxSpriteObj m_player;                               //玩家静态对象

        /// <summary>
        /// 使用过程中可以重新赋值
        /// </summary>
        public static SceneManager Instance
        {
            get
            {
                // Creates the manager on the first read; every later read returns the same
                // instance.
                if (mInstance == null)
                {
                    mInstance = new SceneManager();
                }
                return mInstance;
            }
        }
        #endregion  //构造函数结束

        #region 代理接口
        /// <summary>
        /// 场景代理接口
        /// </summary>
        public BaseSceneProxy sceneProxy
        {
            // Looked up on every read rather than cached. The result is null if the registered
            // proxy is not a BaseSceneProxy.
            get { return PureMVC.Patterns.Facade.Instance.RetrieveProxy(AppProxyName.Scene) as BaseSceneProxy; }
        }

        /// <summary>
        /// 地形代理
        /// </summary>
        public TerrainProxy terrainProxy
        {
            get
            {
                if (m_terrainProxy == null)
                {
                    m_terrainProxy = PureMVC.Patterns.Facade.Instance.RetrieveProxy(AppProxyName.Terrain) as TerrainProxy;
                }
                return m_terrainProxy;
            }
        }

        /// <summary>
        /// 添加特殊场景的配置
        /// </summary>
        /// <param name="sceneId"></param>
        /// <param name="sceneType"></param>
        /// <param name="resId"></param>
        /// <param name="mapData"></param>
        /// <param name="camx"></param>
        /// <param name="camy"></param>
        /// <param name="camz"></param>
        public void AddSpeciallSceneConfig(int sceneId, int sceneType, string sceneName, string resId, string mapData, float camx, float camy, float camz)
        {
            // Only the id, type, name, resource id, map data and camera position are set; other
            // config fields keep their defaults. Dictionary.Add throws if the scene id was already
            // added.
            SceneInfoConfigVo vo = new SceneInfoConfigVo();
            vo.intSceneId = sceneId;
            vo.intSceneType = sceneType;
            vo.strSceneName = sceneName;
            vo.strResId = resId;
            vo.strMapData = mapData;
            vo.vecCameraPos = new SerialPoint3D();
            vo.vecCameraPos.x = camx;
            vo.vecCameraPos.y = camy;
            vo.vecCameraPos.z = camz;
            dicSpecialSceneConfig.Add(vo.intSceneId, vo);
        }


        /// <summary>
        /// 获取场景的地形数据
        /// </summary>
        /// <param name="path"></param>
        public void GetSceneTerrainData(string path, TerrainProxy.LoadMapFinish callBack)
        {
            // Loading is delegated to the terrain proxy, which receives the callback.
            terrainProxy.LoadMap(path, callBack);
        }

        /// <summary>
        /// 获取NPC的站位格子
        /// </summary>
        /// <param name="intNpcId"></param>
        /// <returns></returns>
        public int GetNpcPosBlock(int intNpcId)
        {
            // An unknown NPC id returns 0, so 0 cannot be told apart from a configured block of 0.
            if (dicSceneNpcSetConfig.ContainsKey(intNpcId))
            {
                return dicSceneNpcSetConfig[intNpcId].intBlock;
            }
            return 0;
        }

        /// <summary>
        /// 获取Npc的场景设置配置
        /// </summary>
        /// <param name="intNpcId"></param>
        /// <returns></returns>
        public SceneInfoNpcSetVo GetNpcSceneSetVo(int intNpcId)
        {
            if (dicSceneNpcSetConfig.ContainsKey(intNpcId))
            {
                return dicSceneNpcSetConfig[intNpcId];
            }
            return null;
        }

        /// <summary>
        /// 获取怪物的场景配置信息
        /// </summary>
        /// <param name="intMonsterId"></param>
        /// <returns></returns>
        public SceneInfoMonSetVo GetMonSceneSetVo(int intMonsterId)
        {
            if (dicSceneMonSetConfig.ContainsKey(intMonsterId))
            {
                return dicSceneMonSetConfig[intMonsterId];
            }
            return null;
        }

        /// <summary>
        /// 获取场景信息配置
        /// </summary>
        /// <param name="intSceneId"></param>
        /// <returns></returns>
        public SceneInfoConfigVo GetSceneInfoConfigVo(int intSceneId)
        {
            // The normal config table is checked first, then the special-scene table. The method
            // returns null when neither holds the id.
            if (dicSceneConfigInfo.ContainsKey(intSceneId))
            {
                return dicSceneConfigInfo[intSceneId];
            }
            else if (dicSpecialSceneConfig.ContainsKey(intSceneId))
            {
                return dicSpecialSceneConfig[intSceneId];
            }
            return null;
        }

        public string GetSceneConfigName(int intSceneId)
        {
            // Only the normal config table is searched, so special scenes give string.Empty.
            if (dicSceneConfigInfo.ContainsKey(intSceneId))
            {
                return dicSceneConfigInfo[intSceneId].strSceneName;
            }
            return string.Empty;
        }
        #endregion

        #region 精灵对象和场景对象的静态接口
        /// <summary>
        /// 玩家精灵静态对象
        /// </summary>
        public NxSpriteObj player
        {
            get
            {
                if (m_player == null)
                {
                    // The player object is created once, with the ESS_PLAYER_2 structure, and
                    // tagged as the self player.
                    m_player = new NxSpriteObj(ESpriteStruct.ESS_PLAYER_2);
                    m_player.strGroupTag = (int)SpriteGroup.SelfPlayer;
                }
                return m_player;
            }
        }

        /// <summary>
        /// 玩家精灵的Lua对象
        /// </summary>
        public LuaSpriteObj playerLua
        {
            get
            {
                if (m_playerLua == null)
                {
                    // The Lua wrapper is built around the player property, so reading it also
                    // creates the player if needed.
                    m_playerLua = new LuaSpriteObj(player);
                }
                return m_playerLua;
            }
        }

        /// <summary>
        /// 场景的静态化对象，因为是技术无关对象，所有此对象就不必动态生成了
        /// 数据对象将从第一次自动加载，数据会一直保存直到程序退出
        /// </summary>
        public NxSceneObj sceneObjStatic
        {
            get
            {
                if (m_sceneObjStatic == null)
                {
                    // The scene object is bound to sceneNxData. It is then stored back into that
                    // data under "strSpriteObj", which SceneMediator reads when a scene finishes
                    // entering.
                    m_sceneObjStatic = new NxSceneObj(ESpriteStruct.ESS_ALONE_0);
                    m_sceneObjStatic.nxData = sceneNxData;
                    Instance.sceneNxData.Set<NxSceneObj>("strSpriteObj", m_sceneObjStatic);
                }
                return m_sceneObjStatic;
            }
        }

        /// <summary>
        /// 地图的静态化对象，因为是技术无关对象，所有此对象就不必动态生成了
        /// 数据对象将从第一次自动加载，数据会一直保存直到程序退出
        /// </summary>
        public NxMapObj mapObjStatic
        {
            get
            {
                if (m_mapObjStatic == null)
                {
                    // The map object is bound to mapNxData in the same way the scene object is
                    // bound to the scene data.
                    m_mapObjStatic = new NxMapObj(ESpriteStruct.ESS_ALONE2_1);
                    m_mapObjStatic.nxData = mapNxData;
                    // This stores the map object itself.
                    Instance.mapNxData.Set<NxMapObj>("strSpriteObj", m_mapObjStatic);
                }
                return m_mapObjStatic;
            }
        }

        /// <summary>
        /// 地图精灵的Lua对象
        /// </summary>
        public LuaMapObj luaMapObj
        {
            get
            {
                if (m_luaMapObj == null)
                {
                    // The wrapper is built around mapObjStatic, so reading it also creates the map
                    // object if needed.
                    m_luaMapObj = new LuaMapObj(mapObjStatic);
                }
                return m_luaMapObj;
            }
        }

        /// <summary>
        /// Both data properties return the field set at declaration; this class never reassigns it.
        /// </summary>
        public NxData sceneNxData
        {
            get { return m_sceneNxdata; }
        }
        public NxData mapNxData
        {
            get { return m_mapNxData; }
        }

        /// <summary>
        /// 进入场景的类型
        /// </summary>
        public int enterSceneType
        {
            get { return m_enterSceneType; }
            set { m_enterSceneType = value; }
        }

        /// <summary>
        /// Reads the current scene id from the scene data, with 0 when the key is missing. The
        /// three properties below work the same way for dungeon id, scene type and last scene id.
        /// </summary>
        public int intSceneId
        {
            get 
            {
                if (sceneNxData != null)
                    return sceneNxData.Get<int>(SceneNxDataDef.intSceneId, 0);
                return 0;
            }
        }

        /// <summary>
        /// 当前场景副本ID，主要用于出城传送
        /// </summary>
        public int intDungoenId
        {
            get 
            {
                if (sceneNxData != null)
                {
                    return sceneNxData.Get<int>(SceneNxDataDef.intDungeonId, 0);
                }
                return 0;
            }
        }

        public int intSceneType
        {
            get
            {
                if (sceneNxData != null)
                {
                    return sceneNxData.Get<int>(SceneNxDataDef.intSceneType, 0);
                }
                return 0;
            }
        }

        public int intLastSceneId
        {
            get
            {
                if (sceneNxData != null)
                    return sceneNxData.Get<int>(SceneNxDataDef.intLastSceneId, 0);
                return 0;
            }
        }

        public BaseScene scene
        {
            get { return sceneProxy == null ? null : sceneProxy.scene; }
        }

        /// <summary>
        /// 场景配置设置，用于设置场景数据静态对象的值
        /// 通过静态值设置的方式进行设置
        /// </summary>
        public SceneInfoConfigVo sceneConfigVo
        {
            set
            {
                // The current scene and dungeon ids are read before any write. The writes below
                // overwrite those keys, so reading them later would record the new ids as the last
                // ones.
                int a = this.m_sceneNxdata.Get<int>(SceneNxDataDef.intSceneId, 0);
                // The last dungeon id is copied from the current dungeon id before it is
                // overwritten.
                int c = this.m_sceneNxdata.Get<int>(SceneNxDataDef.intDungeonId, 0);

                // The data container is renamed from the incoming scene id through
                // NxDataManager.CreateSceneUid.
                this.m_sceneNxdata.name = NxDataManager.CreateSceneUid(value.intSceneId);

                // For example, with current scene 12 and dungeon 3, assigning scene 20 while
                // intNextDungeonId is 7 gives: last scene 12, last dungeon 3, scene 20, dungeon 7.
                this.m_sceneNxdata.Set<int>(SceneNxDataDef.intLastSceneId, a);
                this.m_sceneNxdata.Set<int>(SceneNxDataDef.intLastDungeonId, c);

                //下一个场景的信息
                this.m_sceneNxdata.Set<int>(SceneNxDataDef.intSceneId, value.intSceneId);
                // The dungeon id comes from intNextDungeonId, not from the assigned config.
                this.m_sceneNxdata.Set<int>(SceneNxDataDef.intDungeonId, this.intNextDungeonId);
                this.m_sceneNxdata.Set<string>(SceneNxDataDef.strSceneName, value.strSceneName);
                this.m_sceneNxdata.Set<int>(SceneNxDataDef.intSceneType, value.intSceneType);
                this.m_sceneNxdata.Set<string>(SceneNxDataDef.strResId, value.strResId);
                this.m_sceneNxdata.Set<string>(SceneNxDataDef.strMapData, value.strMapData);
                this.m_sceneNxdata.Set<int>(SceneNxDataDef.intSceneNaviType, value.intNaviType);
                this.m_sceneNxdata.Set<float>(SceneNxDataDef.fltMapStartPosX, value.fltMapStartPosX);
                this.m_sceneNxdata.Set<float>(SceneNxDataDef.fltMapStartPosY, value.fltMapStartPosY);
            }
        }

        #endregion //精灵对象和场景对象的静态接口结束

        /// <summary>
        /// 释放场景资源
        /// </summary>
        public void ReleaseRes()
        {
            //卸载掉上一个场景的所有资源
            //第一类和地图有关的:地上的建筑物，地上的道具，地上的物理效果
            //第二类:界面有关的资源
            int intUIIndex = -1;
            // Each index starts at -1. It stays -1 when no keep-alive entry matches the next
            // scene.
            int intIconIndex = -1;
            int intModelIndex = -1;
            int intMuscic = -1;
            int intDunType = -1;
            int intSceneType = -1;

            //只释放非清除类型 的
            SceneInfoConfigVo tempSceneConfigInfo = SceneManager.Instance.GetSceneInfoConfigVo(this.intNextSceneId);
            // If the next scene has no config, intDunType and intSceneType stay -1, and the
            // dungeon-type and scene-type lookups below use -1 as the key.
            if (tempSceneConfigInfo!=null)
                intDunType = tempSceneConfigInfo.intDungeonType;
            SceneInfoConfigVo vo = GetSceneInfoConfigVo(this.intNextSceneId);
            if (vo != null)
                intSceneType = vo.intSceneType;


            // The first matching rule wins, checked in order: by scene id, by dungeon type, by
            // scene type. For example, a next scene with no entry of its own but a dungeon-type
            // entry takes all four indices from that entry.
            if (voSceneLiveRes.dicScene.ContainsKey(this.intNextSceneId))
            {
                LiveAcrossSceneConfig acrossConfig = voSceneLiveRes.dicScene[this.intNextSceneId];
                intUIIndex = acrossConfig.intUIId;
                intIconIndex = acrossConfig.intIcon;
                intModelIndex = acrossConfig.intModel;
                intMuscic = acrossConfig.intMusic;
            }
            else if (voSceneLiveRes.dicDungeonType.ContainsKey(intDunType))
            {
                LiveAcrossSceneConfig acrossConfig = voSceneLiveRes.dicDungeonType[intDunType];
                intUIIndex = acrossConfig.intUIId;
                intIconIndex = acrossConfig.intIcon;
                intModelIndex = acrossConfig.intModel;
                intMuscic = acrossConfig.intMusic;
            }
            else if (voSceneLiveRes.dicSceneType.ContainsKey(intSceneType))
            {
                LiveAcrossSceneConfig acrossConfig = voSceneLiveRes.dicSceneType[intSceneType];
                intUIIndex = acrossConfig.intUIId;
                intIconIndex = acrossConfig.intIcon;
                intModelIndex = acrossConfig.intModel;
                intMuscic = acrossConfig.intMusic;
            }

            // Every index, including -1, is passed to the matching pool or manager, which decides
            // what to keep.
            SoundManager.Instance.ClearSoundAndMusic(intMuscic);

            //模型
            GameModelPool.Instance.DestroyAll(intModelIndex);
            //UI
            UIModelManager.Instance.DestroyAll(intUIIndex);
            //Icon
            IconModelPool.Instance.DestroyAll(intIconIndex);
            //内存泄露
            CustomHeadManager.Instance.Clear();
        }

        /// <summary>
        /// Empties the scene and map data containers in place. The objects that hold references to
        /// them keep those same containers.
        /// </summary>
        public void ResetData()
        {
            m_sceneNxdata.list.Clear();
            m_sceneNxdata.table.Clear();
            m_sceneNxdata.table[SceneNxDataDef.tableMap].Clear();

            m_mapNxData.list.Clear();
            m_mapNxData.table.Clear();

        }

        public NxData GetSpriteNxdata(string ids)
        {
            // The sprite data is fetched from the map data's face collection by id and renamed to
            // that id before being returned.
            NxData nxdata = mapNxData.face[ids];
            nxdata.name = ids;
            return nxdata;
        }

        public NxSpriteObj GetSpriteObj(string ids)
        {
            NxData nxdata = GetSpriteNxdata(ids);
            // Returns the object stored under "strSpriteObj" in that sprite's data, or null when
            // none is stored.
            return nxdata.Get<NxSpriteObj>("strSpriteObj", null);
        }
    }
}
