/*
 * Drives one scene's life cycle. OnStart fetches the scene bundle and starts an async level load,
 * but the load is held inactive until SetConfigComplated(true) arrives. OnLoading is polled until
 * that load has finished, OnActive builds the scene and map objects, and OnFree tears everything
 * down. The owning "Scene" proxy makes these calls in that order, and stateLoad moves through
 * Freeze, Loading, LoadedEnd and Destroy along with them. The scene and map objects are built from
 * data held by SceneManager and the proxy, and the virtual handlers and sprite methods are hooks
 * whose defaults do nothing or return null.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using PureMVC.Patterns;

namespace Game.Brivotra
{
    public class BaseScene : IScene
    {

        /// <summary>
        /// Raised by the stateLoad setter with the old state first and the new state second.
        /// </summary>
        public delegate void OnSceneStateEvent(SceneLoadState from, SceneLoadState to);
        public NxSceneObj sceneObj = null;
        public NxMapObj mapObj = null;
        public OnSceneStateEvent onStateChange;
        AsyncOperation _asyncOperation = null;

        protected BaseSceneProxy sceneProxy
        {
            // Looked up from the facade on each access; it is null when the registered "Scene"
            // proxy is not a BaseSceneProxy.
            get { return Facade.Instance.RetrieveProxy("Scene") as BaseSceneProxy; }
        }
        bool _allConfigCompleted = false;
        LuaMapObj m_luaMapObj = null;
        public LuaMapObj luaMapObj
        {
            get { return m_luaMapObj; }
        }
        SceneLoadState m_stateLoad;
        protected SceneLoadState stateLoad
        {
            get { return m_stateLoad; }
            set
            {
                // Listeners are called before the field changes, so during the callback loadState
                // still returns the old state. The constructor's Freeze assignment reaches no
                // listener, because none can be attached yet.
                if (onStateChange != null) { onStateChange(m_stateLoad, value); }
                m_stateLoad = value;
            }
        }
        bool m_bolIsLoadingLevel = false;
        string loadPath;
        float m_asyncLoadTime;
        public BaseScene()
        {
            stateLoad = SceneLoadState.Freeze;
        }
        /// <summary>
        /// Builds the root scene object from the shared sceneNxData. The object is registered under
        /// SceneManager's static scene holder and stored back into the data as "strSpriteObj"
        /// before pInit sets it up, so the initializer can find it in that data.
        /// </summary>
        public NxSceneObj AddSceneObj(INxObjConstruct pInit)
        {
            NxData scenceData = SceneManager.Instance.sceneNxData;
            SceneObjectVO objVO = new SceneObjectVO(scenceData.Get<string>(SceneNxDataDef.strSceneName, null), scenceData);
            NxSceneObj objScene = NxObjectManager.Instance.AddNxObject(objVO, SceneManager.Instance.sceneObjStatic) as NxSceneObj;
            scenceData.Set("strSpriteObj", objScene);
            pInit.OnNxObjInit(objScene, scenceData);
            return objScene;
        }
        public NxMapObj AddMapObj(SceneMapConstruct pInit, NxData mapNxdata)
        {
            // Terrain comes from the proxy's cache, which PreloadMapHeightData fills;
            // GetTerrainData gives null if that map key was never loaded.
            MapObjectVO objVO = new MapObjectVO(sceneProxy.sceneInfo.strResId, sceneProxy.GetTerrainData(sceneProxy.sceneInfo.strMapData), mapNxdata);
            NxMapObj objMap = NxObjectManager.Instance.AddNxObject(objVO, SceneManager.Instance.mapObjStatic) as NxMapObj;
            mapNxdata.Set("strSpriteObj", objMap);
            pInit.OnNxObjInit(objMap, mapNxdata);
            return objMap;
        }
        string m_strMusic;
        /// <summary>
        /// The base versions create nothing: they return null or hand back the sprite they were
        /// given, and RemoveSprite is empty.
        /// </summary>
        public virtual NxSpriteObj AddSprite(ScenceSpriteConstruct pInit)
        {
            return null;
        }
        public virtual NxSpriteObj AddSprite(ScenceSpriteConstruct pInit, NxSpriteObj obj)
        {
            return obj;
        }
        public virtual LuaSpriteObj AddLuaSprite(ScenceSpriteConstruct pInit)
        {
            return null;
        }
        public virtual LuaSpriteObj AddLuaSprite(ScenceSpriteConstruct pInit, NxSpriteObj obj)
        {
            return null;
        }
        public virtual void RemoveSprite(NxSpriteObj obj)
        {

        }
        /// <summary>
        /// Depends on the proxy's mapConfigVo and sceneInfo being loaded, so it runs from OnActive.
        /// The map data is named and given the map config, plus the player's basic info keyed by
        /// role name. The map is then attached to the scene at the origin before driver and logic
        /// start.
        /// </summary>
        public void BuildSceneObj()
        {
            MapConfigVo voMap = sceneProxy.mapConfigVo;
            // 创建scene根节点
            sceneObj = AddSceneObj(new SceneConstructcs());
            // 推送地图信息
            NxData mapnxdata = SceneManager.Instance.mapNxData;
            mapnxdata.name = "mapObj";
            mapnxdata.Set("voMapConfig", voMap);
            mapnxdata.face[RoleInfoModel.Instance.roleBasicInfo.name] = RoleInfoModel.Instance.roleBasicInfo;
            mapObj = AddMapObj(new SceneMapConstruct(voMap), mapnxdata);
            m_luaMapObj = new LuaMapObj(mapObj);
            sceneObj.AddMap(mapObj, Vector3.zero);
            sceneObj.StartDriver();
            sceneObj.StartLogic();
        }
        /// <summary>
        /// Removes every Nx object, not only sprites, then drops the Lua map wrapper and resets
        /// SceneManager data.
        /// </summary>
        public void ClearSceneObj()
        {
            if (sceneObj != null && sceneObj.camera != null)
            {
                sceneObj.camera.FreeTrunkStrategy();
            }
            NxObjectManager.Instance.RemoveAllNxObject();
            PiplineManager.Instance.ClearPipline();
            if(m_luaMapObj != null) m_luaMapObj.Clear();
            m_luaMapObj = null;
            SceneManager.Instance.ResetData();
        }
        public void ClearSpriteObj()
        {
            if(sceneObj != null && sceneObj.camera != null){
                sceneObj.camera.FreeTrunkStrategy();
            }
            if (SceneManager.Instance.scene != null)
            {
                // The sprites are taken into an array first because each RemoveSprite call goes
                // through the current scene and may change the list being walked.
                NxSpriteObj[] spriteset = SceneManager.Instance.mapObjStatic.listMapSprite.ToArray();
                for (int i = 0, imax = spriteset.Length; i < imax; ++i)
                {
                    SceneManager.Instance.scene.RemoveSprite(spriteset[i]);
                }
            }
            PiplineManager.Instance.ClearPipline();
            SceneManager.Instance.ResetData();
        }
        public SceneLoadState loadState { get { return m_stateLoad; } }
        public void SetConfigComplated(bool isCompleted)
        {
            this._allConfigCompleted = isCompleted;
        }
        /// <summary>
        ///开始加载 _levelName会通过start获取
        /// </summary>
        public void OnStart()
        {
            // The proxy polls OnLoading only while this state is Loading.
            stateLoad = SceneLoadState.Loading;
            string strRes = SceneManager.Instance.sceneNxData.Get<string>(SceneNxDataDef.strResId, null);
            loadPath = string.Format("Scenes/{0}", strRes);
            // The callback starts LoadScene on the resource manager's coroutine host, so the level
            // load begins only once "Scenes/<resId>" has been loaded.
            Resource.ResourceManager.Instance.Load(loadPath, delegate(Object obj, object param)
            {
                Resource.ResourceManager.Instance.StartCoroutine(LoadScene(strRes));
            }, null, true, false);
            _allConfigCompleted = false;
            OnStartHandler();
        }
		
		/// <summary>
		/// Loads the scene.
		/// </summary>
		/// <param name="resId">Res identifier.</param>
        IEnumerator LoadScene(string resId)
        {
            m_asyncLoadTime = Time.time;
            // Activation is withheld so the level cannot switch in before configs are ready. The
            // loop below yields once per frame until the proxy calls SetConfigComplated(true),
            // which happens when only the level-load share of progress remains.
            _asyncOperation = Application.LoadLevelAsync(resId);
            _asyncOperation.allowSceneActivation = false;
            /*********判断所有config文件是否已经加载完毕***********/
            while (!_allConfigCompleted)
            {
                yield return null;
            }

            _asyncOperation.allowSceneActivation = true;
            yield return _asyncOperation;
            // Set only after the level is active; OnLoading consumes it. The bundle is unloaded
            // after the level is in place.
            m_bolIsLoadingLevel = true;
            Resource.ResourceManager.Instance.Unload(loadPath);
            DeleteUnusedComponent();
            _asyncOperation = null;
        }
        void DeleteUnusedComponent()
        {
            string strLevName = SceneManager.Instance.sceneNxData.Get<string>(SceneNxDataDef.strResId, null);
            // Looks for an object named after the resource id. It scans that object and its
            // children and disables just the first MeshCollider it meets, then stops.
            GameObject levObj = GameObject.Find(System.String.Format("{0}", strLevName));
            if (levObj != null)
            {
                Transform[] terrainSet = levObj.GetComponentsInChildren<Transform>();
                foreach (Transform mesh_tran in terrainSet)
                {
                    if (mesh_tran != null)
                    {
                        MeshCollider mesh_collider = mesh_tran.gameObject.GetComponent<MeshCollider>();
                        if (mesh_collider != null)
                        {
                            mesh_collider.enabled = false;
                            return;
                        }
                    }
                }
            }
        }
        /// <summary>
        ///加载中 
        /// </summary>
        public bool OnLoading() 
        {
            // Reports true only once per load: clearing the flag here makes the call that reports
            // completion the only one that runs OnLoadingHandler.
            if (m_bolIsLoadingLevel && !Application.isLoadingLevel)
            {
                m_bolIsLoadingLevel = false;
                OnLoadingHandler();
                return true;
            }
            return false;
        }
        /// <summary>
        ///进入场景 
        /// </summary>
        public void OnActive()
        {
            // The state changes before BuildSceneObj, so listeners see LoadedEnd before the scene
            // objects exist.
            stateLoad = SceneLoadState.LoadedEnd;
            BuildSceneObj();
            OnActiveHandler();
        }

        /// <summary>
        ///释放场景 
        /// </summary>
        public void OnFree()
        {
            stateLoad = SceneLoadState.Destroy;
            NxComUIPanel.ResetDepth();
            NxUIFigureBasicModel.ResetPosition();
            NxWidgetTriggerManager.Instance.Clear();
            NxUIDefine.Instance.Destroy();
            // OnFreeHandler and the camera and object cleanup run only if OnActive built a scene
            // object. The pipeline, SceneManager resources and data, and unused assets are
            // released in every case.
            if (sceneObj != null)
            {
                OnFreeHandler();
                sceneObj.camera.FreeFaceStrategy(0f);
                sceneObj.camera.FreeTrunkStrategy();
                NxObjectManager.Instance.RemoveAllNxObject();
            }
            PiplineManager.Instance.ClearPipline();
            SceneManager.Instance.ReleaseRes();
            SceneManager.Instance.ResetData();
            Resource.ResourceManager.Instance.UnloadUnusedAssets();
            loadPath = null;
        }

        protected virtual void OnStartHandler()
        {

        }
        protected virtual void OnLoadingHandler()
        {

        }
        protected virtual void OnActiveHandler()
        {

        }
        protected virtual void OnFreeHandler()
        {

        }
    }
}
