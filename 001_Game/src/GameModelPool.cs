/*
 * Pools model GameObjects per resource path and keeps each path's loaded prefab so later instances
 * skip the load. InitPathByConfig turns config entries into path formats keyed by pool type and
 * GetPath applies them. GetModel reuses a freed GameModelItem or instantiates a new one, loading
 * the prefab first when needed, and hands it to a callback; FreeModel deactivates an item and
 * marks it free, and DestroyModel destroys it and drops it from its list. DestroyAll keeps only
 * the paths listed under one key of dicLiveAcross and destroys every instance of all other paths.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using Game.Brivotra;
using Resource;
using LuaInterface;

public class GameModelPool
{
    /// <summary>
    /// Pool type names used as keys of m_dicPoolType; each one needs an entry in the config given
    /// to InitPathByConfig before GetModel can instantiate it, because InstantiateGameObject reads
    /// the entry through the indexer.
    /// </summary>
    public const string Player     = "Role";
    public const string CreateRole = "CreateRole";
    public const string Monster    = "Monster";
    public const string Npc        = "Npc";
    public const string Mount      = "Mount";
    public const string Wing       = "Wing";
    public const string Pet        = "Pet";
    public const string MtsMount   = "MtsMount";
    public const string MtsPet     = "MtsPet";
    public const string Effect     = "Effect";
    public const string UIEffect   = "UIEffect";
    public const string Mapping    = "Mapping";
    public const string Drop       = "Drop";
    public const string Weapon     = "Weapon";

    public const string Aura       = "Aura";

    public const string Aperture   = "Aperture";

    public const string Other      = "Other";

    public const string Equip      = "Equip";

    public const string ShenBing   = "ShenBing";

    // 仙子
	public const string XianZi  = "XianZi";
	// 仙娘
	public const string XianNian  = "XianNian";

	// 仙翼
	public const string XianYi  = "XianYi";

	// 仙武
	public const string XianWu  = "XianWu";

	// 尾巴
	public const string Tail  = "Tail";

    public const string UIItem = "UIItem";

    // 法宝
	public const string Artifact = "Artifact";

    // 资源类型结构体
    public struct PoolTypeVo
    {
        /// <summary>
        /// Format string that receives the model url as {0}.
        /// </summary>
        public 
        string strPath;

        public
        bool bContainAnim;

        public
        bool bCharacter;

        /// <summary>
        /// 是否添加EffectReset脚本
        /// </summary>
        public
        bool bEffectReset;

        public 
        PoolTypeVo(string path, bool anim, bool character, bool effect = false)
        {
            strPath = path;
            bContainAnim = anim;
            bCharacter = character;
            bEffectReset = effect;
        }
    }

    /// <summary>
    /// Holds whatever config was last passed to InitPathByConfig, including null.
    /// </summary>
    public Dictionary<string, ModelInfoConfig> dicModelConfig = new Dictionary<string, ModelInfoConfig>();

    /// <summary>
    /// Lists of full resource paths per key; DestroyAll compares them against pool keys, so entries
    /// must already be formatted by GetPath.
    /// </summary>
    [LuaInterface.NoToLuaAttribute]
    public Dictionary<int, List<string>> dicLiveAcross = new Dictionary<int, List<string>>(); 

	// 实例对象
	private static GameModelPool mInstance = null;
    
	/// <summary>
	/// Static and only ever added to, so across repeated InitPathByConfig calls the first config
	/// seen for a pool type keeps its place.
	/// </summary>
	private static Dictionary<string, PoolTypeVo> m_dicPoolType = new Dictionary<string, PoolTypeVo>();

	// 池对象列表
	private IDictionary<string, IList<GameModelItem>> m_pooledObjects = new Dictionary<string, IList<GameModelItem>>();

	/// <summary>
	/// The prefab stays referenced here after ResourceManager.Unload, so later instances for the
	/// path come from Instantiate with no new load.
	/// </summary>
	private Dictionary<string, GameObject> m_dicPrefab = new Dictionary<string, GameObject>();

	/// <summary>
	/// 构造函数
	/// </summary>
	public GameModelPool()
	{
	}
  
	/// <summary>
	/// 获取实例
	/// </summary>
	public static GameModelPool Instance
	{
		get
		{
			if (mInstance == null)
			{
				mInstance = new GameModelPool();
			}
			return mInstance;
		}
	}

    // 根据配置初始化资源类型数据
    [LuaInterface.NoToLuaAttribute]
    public void InitPathByConfig(Dictionary<string, ModelInfoConfig> cfg)
    {
        // The config is stored before the null check, so a null config still replaces the previous
        // dicModelConfig.
        dicModelConfig = cfg;

        if (cfg == null)
        {
            Debugger.Log("ModelInfoConfig is null");
            return;
        }

        foreach (KeyValuePair<string, ModelInfoConfig> pair in cfg)
        {
            if (!m_dicPoolType.ContainsKey(pair.Key))
            {
                ModelInfoConfig config      = pair.Value;
                PoolTypeVo      poolType    = new PoolTypeVo(config.path, config.bContainAnim, config.bCharacter, config.bEffectReset);
                m_dicPoolType.Add(pair.Key, poolType);
            }
        }
    }

    // 获取资源对象的RESOURCE资源路径
    public static string GetPath(string modelUrl, string itemPoolType)
    {
        // An unknown pool type leaves the url as the path; with a strPath such as "Model/{0}", url
        // "r01" becomes "Model/r01".
        string path = modelUrl;

        if (m_dicPoolType.ContainsKey(itemPoolType))
        {
            path = string.Format(m_dicPoolType[itemPoolType].strPath, modelUrl);
        }
        
        return path;
    }

    // 根据ITEM POOL TYPE获取POOLTYPE数据
    [LuaInterface.NoToLuaAttribute]
    public static PoolTypeVo GetPoolType(string itemPoolType)
    {
        // Throws KeyNotFoundException for a pool type that InitPathByConfig never registered.
        return m_dicPoolType[itemPoolType];
    }
    
	/// <summary>
	/// Also creates an empty list for the path as a side effect, and counts every item, free or in
	/// use.
	/// </summary>
	public bool HaveSeed(string modelUrl, string itemPoolType)
	{
		IList<GameModelItem> gameModelItems = null;
		string path = GetPath(modelUrl, itemPoolType);

		//如果池中不存在该路径则加入池对象列表
		if (!m_pooledObjects.TryGetValue(path, out gameModelItems))
		{
			gameModelItems = new List<GameModelItem>();
			m_pooledObjects.Add(path, gameModelItems);
		}

		return gameModelItems.Count > 0;
	}

    /// <summary>
    /// Ensures at least one instance exists for the path, leaving it freed in the pool; the
    /// callback receives false when GetModel refuses the request, otherwise true.
    /// </summary>
    public void SeedModel(string modelUrl, string itemPoolType, GetSeedFinish callBack)
    {
		// Any existing instance, even one in use, counts as seeded, and the callback runs
		// synchronously.
		if (HaveSeed(modelUrl, itemPoolType))
		{
			callBack(true);
			return;
		}

		// Because the list was empty, GetModel here always instantiates a new item rather than
		// reusing one. If the prefab load returns null, callBack is never invoked at all.
		bool bAccepted = GetModel(modelUrl, itemPoolType, delegate(GameModelItem modeItem) {
			modeItem.Release();
			callBack(true);
		});

		if (!bAccepted)
		{
			callBack(false);
		}
    }

    public delegate void GetSeedFinish(bool bSucess);

	public delegate void GetModeFinish(GameModelItem modeItem);

	/// <summary>
	/// Returns false only for an empty url or a full cap; true means the callback has already run
	/// or will run when the prefab load completes.
	/// </summary>
	public bool GetModel(string modelUrl, string itemPoolType, GetModeFinish callBack, int intMaxPool = 0)
	{
		if (string.IsNullOrEmpty(modelUrl))
		{
			Debugger.Log(string.Format("Path is null modelUrl:{0} itemPoolType:{1}", modelUrl, itemPoolType));
			return false;
		}

		string path = GetPath(modelUrl, itemPoolType);

		IList<GameModelItem> gameModelItems = null;

		//如果池中不存在该路径则加入池对象列表
		if (!m_pooledObjects.TryGetValue(path, out gameModelItems))
		{
			gameModelItems = new List<GameModelItem>();
			m_pooledObjects.Add(path, gameModelItems);
		}

		// The count covers items in use (freeInPool false): with cap 3, a list of two in-use items
		// and one free item proceeds and reuses the free one, while three in-use items return
		// false.
		if (0 < intMaxPool)
		{
			// 计算该类资源正在占用的数量
			int intFreeCount = 0;

			for (int i = 0; i < gameModelItems.Count; i++)
			{
				if (!gameModelItems[i].freeInPool)
				{
					intFreeCount++;
				}
			}

			if (intFreeCount >= intMaxPool)
			{
				return false;
			}
		}
 
		GameModelItem retObj = null;

		// 找到可用的对象
		for (int i = 0, len = gameModelItems.Count; i < len; i++)
		{
			if (gameModelItems[i].freeInPool)
			{                            
				retObj = gameModelItems[i];
				retObj.gameObject.SetActive(true);
				retObj.freeInPool = false;
                callBack(retObj);

                CheckRoleLuaCallback(retObj, itemPoolType);
				return true;
			}
		}

		// With the prefab already cached, the new item reaches the callback synchronously.
		if (m_dicPrefab.ContainsKey(path))
		{
			retObj = this.InstantiateGameObject(m_dicPrefab[path], modelUrl, itemPoolType);
			gameModelItems.Add(retObj);
            callBack(retObj);

            CheckRoleLuaCallback(retObj, itemPoolType);
		}
		else
		{
			// Requests for the same path made before the first load finishes each start their own
			// load; the guard below keeps only the first prefab, but every request still gets its
			// own instance.
			ResourceManager.Instance.Load(path, delegate(UnityEngine.Object obj, object param)
			{
				if (obj != null)
				{
					if (!m_dicPrefab.ContainsKey(path))
					{
						m_dicPrefab.Add(path, obj as GameObject);
					}

					retObj = this.InstantiateGameObject(obj as GameObject, modelUrl, itemPoolType);
					gameModelItems.Add(retObj);

					ResourceManager.Instance.Unload(path);
					callBack(retObj);

                    CheckRoleLuaCallback(retObj, itemPoolType);
				}
                else
                {
                    Debug.LogError(string.Format("Not Find Obj: {0}", path));
                }
			}, null, true, true);
		}

        return true;
	}

    /// <summary>
    /// Runs after every handout, whether reused or new, but only on Android, only for the Player
    /// pool and only for an item with at least one child; it passes the item to the Lua function
    /// RoleAnimCache.SetRoleAnim.
    /// </summary>
    private void CheckRoleLuaCallback(GameModelItem modelItem, string itemPoolType)
    {
        if (Application.platform != RuntimePlatform.Android) return;

        if(itemPoolType != Player) return;
                                
        if (null == modelItem) return;

        if (modelItem.transform.childCount <= 0) return;

        LuaTable tbInstance = Game.Brivotra.LuaManager.Instance.GetTable("RoleAnimCache");
        if (tbInstance != null)
        {
            LuaFunction func = tbInstance.GetLuaFunction("SetRoleAnim");
            func.Call(tbInstance, modelItem);
        }
    }

	/// <summary>
	/// Calling this twice is harmless, since the early return keeps the first startNoUseTime; the
	/// item stays parented and stays in its pool list.
	/// </summary>
	public void FreeModel(GameModelItem model)
	{
		if (model.freeInPool)
		{
			return;
		}

        model.freeInPool        = true;
        model.startNoUseTime    = Time.time;
        model.gameObject.SetActive(false);
        // The reset happens after deactivation, so a reused item always starts at the origin with
        // no rotation.
        model.gameObject.transform.position     = Vector3.zero;
        model.gameObject.transform.rotation     = Quaternion.identity;
    }
             
	/// <summary>
	/// The list is found through the model's own url and pool type; if no list exists for that
	/// path, the GameObject is not destroyed.
	/// </summary>
	public void DestroyModel(GameModelItem model)
	{
		IList<GameModelItem> gameModelItems = null;

		if (m_pooledObjects.TryGetValue(GetPath(model.modelUrl, model.itemPoolType), out gameModelItems))
		{
			GameObject.Destroy(model.gameObject);
            gameModelItems.Remove(model);
		}
	}

    /// <summary>
    /// For paths in dicLiveAcross[intIconId], the prefab and pool list survive and
    /// ResourceManager.Cache is called; every other path loses its prefab reference and has all of
    /// its instances destroyed, including ones still in use.
    /// </summary>
    [LuaInterface.NoToLuaAttribute]
	public void DestroyAll(int intIconId = -1)
	{
        List<string> dicCache = new List<string>();
        if (dicLiveAcross.ContainsKey(intIconId) && null != dicLiveAcross[intIconId])
        {
            dicCache = dicLiveAcross[intIconId];
        }

        string strPath;                    
        Dictionary<string, GameObject> dicPerfabCache = new Dictionary<string, GameObject>();
        Dictionary<string, GameObject> dicPerfabRemove = new Dictionary<string, GameObject>();
        IDictionary<string, IList<GameModelItem>> dicObj = new Dictionary<string, IList<GameModelItem>>();
        IDictionary<string, IList<GameModelItem>> dicPoolObj = new Dictionary<string, IList<GameModelItem>>();

        for (int i = 0; i < dicCache.Count; i++)
        {
            strPath = dicCache[i];
            ResourceManager.Instance.Cache(strPath);

            if (m_dicPrefab.ContainsKey(strPath))
            {
                dicPerfabCache.Add(strPath, m_dicPrefab[strPath]);
            }

            if (m_pooledObjects.ContainsKey(strPath))
            {
                dicPoolObj.Add(strPath, m_pooledObjects[strPath]);
            }
        }

        foreach (KeyValuePair<string, IList<GameModelItem>> tem in m_pooledObjects)
        {
            if (!dicPoolObj.ContainsKey(tem.Key))
            {
                dicObj.Add(tem.Key, tem.Value);
            }
        }

        foreach (KeyValuePair<string, GameObject> tem in m_dicPrefab)
        {
            if (!dicPerfabCache.ContainsKey(tem.Key))
            {
                dicPerfabRemove.Add(tem.Key, tem.Value);
            }
        }

        foreach (KeyValuePair<string, IList<GameModelItem>> tem in dicObj)
        {
            IList<GameModelItem> list = tem.Value;
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i] != null && list[i].gameObject != null)
                {
                    GameObject.Destroy(list[i].gameObject);
                }
            }
            list.Clear();
        }
        dicObj.Clear();

        // Dropped prefabs are only unreferenced here; DestroyAllPrefab is the method that destroys
        // prefab assets.
        m_dicPrefab = dicPerfabCache;
        m_pooledObjects = dicPoolObj;
    }

    /// <summary>
    /// Calling DestroyImmediate with allowDestroyingAssets true destroys the prefab assets
    /// themselves, while existing instances are left alone; afterwards GetModel must load every
    /// path again.
    /// </summary>
    [LuaInterface.NoToLuaAttribute]
    public void DestroyAllPrefab()
    {
        foreach (KeyValuePair<string, GameObject> pair in m_dicPrefab)
        {
            UnityEngine.Object.DestroyImmediate(pair.Value, true);
        }
        m_dicPrefab.Clear();
    }
    
    /// <summary>
    /// 实例化对象
    /// </summary>
    /// <param name="prefabObj"></param>
    private GameModelItem InstantiateGameObject(GameObject prefabObj, string modelUrl, string poolType)
    {
        // Throws for an unregistered pool type before anything is instantiated.
        PoolTypeVo      data    = GetPoolType(poolType);
        GameObject      obj     = UnityEngine.Object.Instantiate(prefabObj) as GameObject;
      
        // Every instance lives under the model root from creation, including while it sits freed
        // in the pool.
        obj.transform.parent        = LayerManager.Instance.ModelRoot.transform;
        GameModelItem       gameModelItem    = UtilsGameObj.CheckComponent<GameModelItem>(obj);
        gameModelItem.gameObject.SetActive(true);
        gameModelItem.itemPoolType                  = poolType;
        gameModelItem.modelUrl                      = modelUrl;
        gameModelItem.freeInPool                    = false;
        gameModelItem.modelPool                     = this;

        // Only pool types whose config sets bEffectReset get an NxEffectReset component, added
        // once per instance at creation.
        if (data.bEffectReset)
        {
            gameModelItem.gameObject.AddComponent<NxEffectReset>();
        }

        return gameModelItem;
    }
}
