/*
 * Loads NGUI prefabs, creates instances of them and recycles those instances. GetAssetObject loads
 * a prefab through a formatted path, caches it in m_dicPrefab, and fills its font, atlas and
 * texture references from dicUIResDep. GetUIGameObject hands out a pooled instance, or creates a
 * new one and hooks a click sound onto its buttons. DestroyUIGameObject either parks an instance
 * in m_dicObjPool or strips its resource references and destroys it. OnProcess, driven by
 * FrameManager, ages pooled instances and destroys the surplus, while DestroyAll empties the pools
 * and keeps only the prefabs listed for an id.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using Resource;
using LuaInterface;

namespace Game.Brivotra
{
    /// <summary>
    /// 用于动态情景还有一些不确定的加载UIONGUI管理类
    /// 主要实现对资源的实例化管理、引用管理等功能
    /// </summary>
    public class UIModelManager : IOnProcessHandle
    {
        #region 优化

        public delegate void LoadUIFinish(UnityEngine.GameObject obj, object parms = null); //完成

        /// <summary>
        /// A single delegate shared by every hooked button; it plays the button sound only while
        /// the SoundEffect setting is false.
        /// </summary>
        EventDelegate m_funButtonSound = null;
        #region ObjPool缓存自动销毁的策略
        private List<ObjReuseMesVo> m_tempReuseList = null;
        private ObjReuseMesVo m_tempReuseVo = null;
        /// <summary>
        /// Set while DestroyAll runs, so that OnProcess skips its pass.
        /// </summary>
        private bool m_bInRecover = false;
        /// <summary>
        /// Tick values add up here until the total passes 1; then one pass runs and 1 is
        /// subtracted, so there is about one pass per second of accumulated tick.
        /// </summary>
        private float m_fltTime = 0f; //计时器用来控制销毁时间        
        #endregion
        #endregion



        private static EventDelegate.Callback ge;

        /// <summary>
        /// Keyed by modelUrl rather than the formatted path, so the same name under different
        /// rootUrl values shares one pool.
        /// </summary>
        Dictionary<string, List<ObjReuseMesVo>> m_dicObjPool = new Dictionary<string, List<ObjReuseMesVo>>();

        /// <summary>
        /// 在DestroyAll的时候需要销毁掉spirit和texture的资源，不然在lua中会报null错
        /// </summary>
        Dictionary<string, GameObject> m_dicPrefab = new Dictionary<string, GameObject>();
        List<GameObject> m_listGameObject = new List<GameObject>();

        /// <summary>
        /// Format strings where {0} takes the model name: "UIPrefabs/{0}" with "X" gives
        /// "UIPrefabs/X".
        /// </summary>
        public const string strAtlasPath = "UIAtla/{0}";
        public const string strPrefabPath = "UIPrefabs/{0}";

        #region 根据 SceneTransition记录的资源
        /// <summary>
        /// Maps an id to the prefab paths that DestroyAll keeps; these paths must match the
        /// formatted keys of m_dicPrefab.
        /// </summary>
        [NoToLua]
        public Dictionary<int, List<string>> dicUILiveAcross = new Dictionary<int, List<string>>();
        #endregion

        #region UI关联信息，用户字体和图片在呈现的时候需要动态加载
        /// <summary>
        /// For each prefab path, lists the child nodes whose font, atlas or texture must be filled
        /// after loading; GetUIResDepInfo reads it.
        /// </summary>
        [NoToLua]
        public Dictionary<string, List<UIDepInfoConfigVo>> dicUIResDep = new Dictionary<string, List<UIDepInfoConfigVo>>();

        /// <summary>
        /// An empty list shared by every path that has no dependency entries.
        /// </summary>
        [NoToLua]
        public List<UIDepInfoConfigVo> uiResDepTempVo = new List<UIDepInfoConfigVo>();
        #endregion



        public UIModelManager()
        {
            m_funButtonSound = new EventDelegate(() =>
            {
                if (!AppFacade.Instance.RetrieveProxy("Setting").data.Get<bool>(SettingNxDataDef.SoundEffect, false))
                {
                    SoundManager.Instance.PlaySound("effect/sound_system_button", true, false);
                }
            });

            // Registering with FrameManager is what drives OnProcess.
            FrameManager.Instance.AddProcess(this, null);
        }

        private static UIModelManager m_instance;
        public static UIModelManager Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new UIModelManager();
                };
                return m_instance;
            }
        }

        [NoToLua]
        public void OnProcess(float curTime, float tick, object pars)
        {
            // Example: ticks of 0.4 add up to 1.2 after three frames; the pass then runs and
            // leaves 0.2.
            if (m_fltTime > 1 && !m_bInRecover) //转场动画的时间，等待一秒
            {
                m_fltTime -= 1f;

                foreach (var kv in m_dicObjPool)
                {
                    m_tempReuseList = kv.Value;

                    //缓存数量未达到缓存数量阀值的都不倒计时，等达到后再定时，这么做的目的是为了保部分数据量不大的资源加载永远存在
                    if (5f > m_tempReuseList.Count)
                    {
                        continue;
                    }

                    int countPrev = 0; //在循环体内部如果发生了删除操作，那么缓存数量不一致，使用这个来同步

                    for (int i = 0; i < m_tempReuseList.Count; ) //必须使用缓存数量，实际还是要保留一定的缓存
                    {
                        countPrev = m_tempReuseList.Count;
                        m_tempReuseVo = m_tempReuseList[i];

                        // Each pass takes one unit from every entry in any pool that holds five or
                        // more, no matter when the entry was pooled.
                        m_tempReuseVo.fltTime--;

                        // Destruction stops once a pool is down to five, so at least five
                        // instances stay pooled. After a removal, a count that drops from 7 to 6
                        // makes the index step 1+6-7=0.
                        if (0f > m_tempReuseVo.fltTime && (5f < m_tempReuseList.Count))
                        {
                            DestroyUIGameObject(m_tempReuseVo.obj);
                            m_tempReuseVo.obj = null;
                            m_tempReuseList.RemoveAt(i);
                        }
                        else if (25f > m_tempReuseVo.fltTime)
                        {
                            // Entries below 25 that are not removed are deactivated; this also
                            // covers expired entries kept back by the floor of five.
                            m_tempReuseVo.obj.SetActive(false);
                        }


                        // 有缓存的删除，i不增长,否则递增
                        i += 1 + m_tempReuseList.Count - countPrev;
                    }
                }
            }
            else
            {
                // Time accumulates only on frames where no pass runs, which includes frames while
                // DestroyAll has set the flag.
                m_fltTime += tick; //计时器，接着自动销毁
            }
        }

        [NoToLua]
        public void DestroyAll(int intId = -1)
        {
            m_bInRecover = true;
            List<string> listLiveUi = new List<string>();

            // An unknown id keeps nothing, so every prefab leaves the cache.
            if (dicUILiveAcross.ContainsKey(intId) && null != dicUILiveAcross[intId])
            {
                listLiveUi = dicUILiveAcross[intId];
            }

            Dictionary<string, GameObject> dicTempPrefab = new Dictionary<string, GameObject>();


            for (int i = 0; i < listLiveUi.Count; i++)
            {
                // Each kept path is passed to Cache. The kept prefabs go into a fresh dictionary
                // that replaces m_dicPrefab below.
                ResourceManager.Instance.Cache(listLiveUi[i]);

                if (m_dicPrefab.ContainsKey(listLiveUi[i]))
                {
                    dicTempPrefab.Add(listLiveUi[i], m_dicPrefab[listLiveUi[i]]);
                }
            }

            //pool是在跳转场景之前，只有在keep列表之内的才在跳转的时候销毁
            foreach (var list in m_dicObjPool)
            {
                // Every pooled instance is destroyed, whether or not its prefab is kept.
                for (int i = 0; i < list.Value.Count; i++)
                {
                    DestroyUIGameObject(list.Value[i].obj);
                    list.Value[i].obj = null;
                }
            }

            //销毁obj池容器
            DestroyUIGameObject(LayerManager.Instance.uiPool);

            // The uiPool container has just been destroyed, so instances parked under it are gone
            // too. Dropped prefabs are only forgotten here, not destroyed.
            m_dicObjPool.Clear();
            m_dicPrefab.Clear();
            m_dicPrefab = dicTempPrefab;
            m_bInRecover = false;
        }

        [NoToLua]
        public void DestroyAllCache()
        {
            foreach (var kv in m_dicPrefab)
            {
                // Destroys the prefab assets themselves, with asset destruction allowed, so cached
                // prefabs must not be used after this call.
                UnityEngine.Object.DestroyImmediate(kv.Value, true);
            }

            m_dicPrefab.Clear();
        }


        /// <summary>
        /// 卸载单个资源
        /// </summary>
        /// <param name="modelUrl"></param>
        public void UnLoad(string modelUrl, string rootUrl = strPrefabPath)
        {
            // A null or empty rootUrl falls back to the prefab folder format.
            if (string.IsNullOrEmpty(rootUrl))
            {
                rootUrl = strPrefabPath;
            }
            string path = string.Format(rootUrl, modelUrl);
            // The cache entry is removed even when it was absent, and the path is then unloaded
            // through the resource manager.
            m_dicPrefab.Remove(path);
            ResourceManager.Instance.UnloadAsset(path);
        }

        public void GetAssetObject(string modelUrl, ResourceCallback callback, bool isChangeSceneDestroy = true, string rootUrl = strPrefabPath, object parms = null)
        {
            if (string.IsNullOrEmpty(rootUrl))
            {
                rootUrl = strPrefabPath;
            }
            string path = string.Format(rootUrl, modelUrl);

            // On a cache hit the callback runs synchronously with the cached prefab, and
            // dependencies are not resolved again.
            if (m_dicPrefab.ContainsKey(path) == true)
            {
                callback(m_dicPrefab[path], parms);
                return;
            }
            
            ResourceManager.Instance.Load(path, (UnityEngine.Object obj, object param) =>
            {

                var gResObj = obj as GameObject;

                // A failed load is logged, but the callback below still runs, with null.
                if (null == gResObj)
                {
                    UnityEngine.Debug.LogError(string.Format("obj is null, path:{0}", path));
                }
                else if(false == m_dicPrefab.ContainsKey(path))
                {
                    // Dependencies are resolved only the first time a path is cached, and they are
                    // set on the prefab itself, so later instances share the assigned fonts and
                    // atlases.
                    m_dicPrefab.Add(path, gResObj);

                    var uiResDepList = GetUIResDepInfo(path);

                    for (int i = 0; i < uiResDepList.Count; i++)
                    {
                        // intResType selects the child type and the field to fill: 0 and 1 give a
                        // label's true-type or bitmap font, 2 and 3 a popup list's fonts, 4 a
                        // sprite's atlas, 5 a popup list's atlas, and 6 a texture. Other values
                        // are ignored.
                        switch(uiResDepList[i].intResType)
                        {
                            case 0:
                            {
                                var uiLabel = NxUICommonTools.GetChild<UILabel>(gResObj, uiResDepList[i].strPath);

                                // Here continue moves on to the next dependency, skipping a child
                                // that is missing or whose checked reference is already set.
                                if (null == uiLabel || null != uiLabel.trueTypeFont)
                                    continue;

                                // Dependency loads are asynchronous, so the prefab can reach the
                                // callback before its fonts are set.
                                ResourceManager.Instance.Load(uiResDepList[i].strResPath, (UnityEngine.Object uifontObj, object uifontPar) =>
                                {
                                    if (null != uifontObj)
                                    {
                                        uiLabel.trueTypeFont = uifontObj as Font;
                                    }
                                }, null, true, true);

                                // end true font
                                break;
                            }
                            case 1:
                            {
                                var uiLabel = NxUICommonTools.GetChild<UILabel>(gResObj, uiResDepList[i].strPath);

                                if (null == uiLabel || null != uiLabel.trueTypeFont)
                                    continue;

                                ResourceManager.Instance.Load(uiResDepList[i].strResPath, (UnityEngine.Object uifontObj, object uifontPar) =>
                                {
                                    if (null != uifontObj)
                                    {
                                        uiLabel.bitmapFont = (uifontObj as GameObject).GetComponent<UIFont>();
                                    }
                                }, null, true, true);

                                // end font
                                break;
                            }
                            case 2:
                            {
                                var popList = NxUICommonTools.GetChild<UIPopupList>(gResObj, uiResDepList[i].strPath);

                                if (null == popList || null != popList.trueTypeFont)
                                    continue;

                                ResourceManager.Instance.Load(uiResDepList[i].strResPath, (UnityEngine.Object uifontObj, object uifontPar) =>
                                {
                                    if (null != uifontObj)
                                    {
                                        popList.trueTypeFont = uifontObj as Font;
                                    }
                                }, null, true, true);

                                break;
                            }
                            case 3:
                            {
                                var popList = NxUICommonTools.GetChild<UIPopupList>(gResObj, uiResDepList[i].strPath);

                                if (null == popList || null != popList.trueTypeFont)
                                    continue;

                                ResourceManager.Instance.Load(uiResDepList[i].strResPath, (UnityEngine.Object uifontObj, object uifontPar) =>
                                {
                                    if (null != uifontObj)
                                    {
                                         popList.bitmapFont = (uifontObj as GameObject).GetComponent<UIFont>();
                                    }
                                }, null, true, true);

                                break;
                            }
                            case 4:
                            {
                                var uiSprite = NxUICommonTools.GetChild<UISprite>(gResObj, uiResDepList[i].strPath);

                                if(null == uiSprite || null != uiSprite.atlas)
                                    continue;

                                ResourceManager.Instance.Load(uiResDepList[i].strResPath, (UnityEngine.Object uiAtlasObj, object uifontPar) =>
                                {
                                    if(null != uiAtlasObj)
                                    {
                                        uiSprite.atlas = (uiAtlasObj as GameObject).GetComponent<UIAtlas>();
                                    }
                                }, null, true, true);

                                break;
                            }
                            case 5:
                            {
                                var popList = NxUICommonTools.GetChild<UIPopupList>(gResObj, uiResDepList[i].strPath);

                                if(null == popList || null != popList.atlas)
                                    continue;

                                ResourceManager.Instance.Load(uiResDepList[i].strResPath, (UnityEngine.Object uiAtlasObj, object uifontPar) =>
                                {
                                    if(null != uiAtlasObj)
                                    {
                                        popList.atlas = (uiAtlasObj as GameObject).GetComponent<UIAtlas>();
                                    }
                                }, null, true, true);

                                break;
                            }
                            case 6:
                            {
                                var uiTexture = NxUICommonTools.GetChild<UITexture>(gResObj, uiResDepList[i].strPath);

                                if (null == uiTexture || null != uiTexture.mainTexture)
                                    continue;

                                // Textures are fetched through IconModelPool rather than
                                // ResourceManager.
                                IconModelPool.Instance.GetIconTexture(0, uiResDepList[i].strResPath, uiTexture, null, null);

                                break;
                            }
                        }
                    }


                    // Unload runs after the prefab is cached and its dependency loads have
                    // started, and before the caller receives the prefab.
                    ResourceManager.Instance.Unload(path);
                }

                callback(gResObj, parms);

            }, null, isChangeSceneDestroy, true);

        }

        //加载预制体节点，获得UIGameobject节点
        public void GetUIGameObject(string modelUrl, LoadUIFinish call, GameObject parent = null, bool isChangeSceneDestroy = true, string rootUrl = strPrefabPath, object parms = null)
        {
            // Without a parent, new instances go under the shared uiPool container.
            if (parent == null)
            {
                parent = LayerManager.Instance.uiPool;
            }

            if (string.IsNullOrEmpty(rootUrl))
            {
                rootUrl = strPrefabPath;
            }

            string path = string.Format(rootUrl, modelUrl);

            // The pool is keyed by modelUrl while the prefab path uses rootUrl, so the first
            // pooled instance is reused whatever rootUrl is passed.
            if (m_dicObjPool.ContainsKey(modelUrl) && m_dicObjPool[modelUrl].Count > 0)
            {
                // A pooled instance is handed back with the parent and active state it was parked
                // with; neither is changed here.
                GameObject obj = m_dicObjPool[modelUrl][0].obj; //从pool中直接取出需要的GameObject
                m_dicObjPool[modelUrl].RemoveAt(0); //在Pool中移除，不保持引用关系
                call(obj, parms);

            }
            else
            {
                // GetAssetObject receives null as its parms; the caller's parms is captured and
                // given to call instead.
                GetAssetObject(modelUrl, (UnityEngine.Object obj, object data) =>
                {
                    GameObject returnObj = null;
                    if (obj != null)
                    {
                        returnObj = NGUITools.AddChild(parent, obj as GameObject );
                        UIButton[] arrButton = returnObj.GetComponentsInChildren<UIButton>(true);

                        for (int j = 0; j < arrButton.Length; j++)
                        {
                            // Buttons whose names end in "Close" get no click sound.
                            if(false == arrButton[j].name.EndsWith("Close"))
                            {
                                arrButton[j].onClick.Add(m_funButtonSound);
                            }
                        }
                        // New instances are handed over inactive, so callers must activate them.
                        returnObj.SetActive( false );
                        call(returnObj, parms);
                    }
                    else
                    {
                        // When the load fails, call is never invoked.
                        Debugger.Log(string.Format("UI load error Path:{0} obj is null {1}", path, (obj == null)));
                    }
                }, isChangeSceneDestroy, rootUrl, null);
            }
        }


        public void DestroyUIGameObject(string modelUrl, GameObject obj, bool bSave, bool bInPool)
        {
            if (null == obj)
            {
                return;
            }

            // With bSave the instance is parked for reuse by GetUIGameObject; otherwise it is
            // stripped and destroyed.
            if (bSave)
            {
                List<ObjReuseMesVo> pool = null;
                if (!m_dicObjPool.TryGetValue(modelUrl, out pool))
                {
                    pool = new List<ObjReuseMesVo>();
                    m_dicObjPool.Add(modelUrl, pool);
                }

                // With bInPool the object is reparented under uiPool; otherwise it is hidden where
                // it is.
                if (bInPool)
                {
                    NxUICommonTools.SetGameObjectParent(obj, LayerManager.Instance.uiPool);
                }
                else
                {
                    GameObjExtendTools.Hide(obj);
                }
                // A new ObjReuseMesVo is what OnProcess ages and eventually destroys.
                pool.Add(new ObjReuseMesVo(obj));
            }
            else
            {
                DestroyUIGameObject(obj);
            }
        }

        /// <summary>
        /// modelUrl is not used here; the object is always destroyed and never pooled.
        /// </summary>
        public void DestroyUIGameObject(string modelUrl, GameObject obj)
        {
            DestroyUIGameObject(obj);
        }

        public void DestroyUIGameObject(string modelUrl, GameObject obj, bool bSave)
        {
            // Saving through this overload always hides the object in place instead of moving it
            // to uiPool.
            DestroyUIGameObject(modelUrl, obj, bSave, false);
        }

        /// <summary>
        /// 直接销毁对象
        /// </summary>
        /// <param name="obj"></param>
        public void DestroyUIGameObject(GameObject obj)
        {
            if (null != obj)
            {
                // Inactive children are included, so hidden widgets are cleared too.
                UIWidget[] widgetList = obj.GetComponentsInChildren<UIWidget>(true);

                foreach (var widget in widgetList)
                {
                    if (widget is UILabel)
                    {
                        (widget as UILabel).trueTypeFont = null;
                        (widget as UILabel).bitmapFont = null;
                    }
                    else if (widget is UITexture)
                    {
                        (widget as UITexture).mainTexture = null;
                        widget.material = null;
                    }
                    else if (widget is UISprite)
                    {
                        (widget as UISprite).atlas = null;
                    }
                }

                // Popup lists keep their own font and atlas references, separate from the widgets
                // above, so they are cleared as well.
                var popList = obj.GetComponentsInChildren<UIPopupList>(true);

                for (int i = 0; i < popList.Length; i++)
                {
                    popList[i].atlas = null;
                    popList[i].trueTypeFont = null;
                    popList[i].bitmapFont = null;
                }

                NGUITools.Destroy(obj);
            }
        }

        public GameObject AddChild(GameObject parent, GameObject prefab)
        {
            //应该禁止修改框架自带的源码，修改为下述的方式
            GameObject returnObj = NGUITools.AddChild(parent, prefab);
            UIButton[] arrButton = returnObj.GetComponentsInChildren<UIButton>(true);

            for (int j = 0; j < arrButton.Length; j++)
            {
                // Unlike GetUIGameObject, this hooks the click sound onto every button, including
                // those whose names end in "Close".
                arrButton[j].onClick.Add(m_funButtonSound);
            }

            return returnObj;
        }

        public GameObject AddChild(GameObject parent)
        {
            // Adds a plain child with no button hook.
            return NGUITools.AddChild(parent);
        }


        #region UI关联资源获取模块
        List<UIDepInfoConfigVo> GetUIResDepInfo(string strPath)
        {
            if(dicUIResDep.ContainsKey(strPath))
            {
                return dicUIResDep[strPath];
            }

            // Callers only read this fallback list; anything added to it would apply to every path
            // that has no entry.
            return uiResDepTempVo;
        }

        #endregion

    }
}
