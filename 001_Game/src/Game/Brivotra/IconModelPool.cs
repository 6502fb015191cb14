/*
 * Loads icon textures through ResourceManager by turning a category flag and a name into a
 * resource path, caches each loaded texture by that path, and hands one finished load to every
 * UITexture and callback that asked for the path while it was loading. GetIconTexture answers from
 * m_dicTexture when it can. Otherwise TextureLoad queues the waiter in m_dicIconLoadlist and
 * starts a load only for the first waiter of a path, and TextureLoaded caches the texture, serves
 * the queue and removes it. DestroyAll empties both maps except the paths listed under one key of
 * dicIconLiveAcross. Map textures take their own route: SetMapIcon loads an _RGB and an _Alpha
 * texture into a split-alpha material.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Resource;
using LuaInterface;

namespace Game.Brivotra
{

    /// <summary>
    /// Passed as the parms object of ResourceManager.Load so that TextureLoaded can tell which path
    /// finished.
    /// </summary>
    public class IconAssetLoadContext
    {
        public string strPath;

        public IconAssetLoadContext(string path)
        {
            strPath = path;
        }
    }

    /// <summary>
    /// One queued waiter for a path; either the UITexture or the callback may be null, and
    /// TextureLoaded skips whichever is.
    /// </summary>
    public class IconAddLoadContext
    {
        // 贴图载入后会调用的回调方法
        public TextureLoadedCall delgCall;

        // UITexture 的实例引用, 用来自动关联 贴图
        public UITexture texIcon;

        // 回调方法的参数
        public System.Object objParms;

        public IconAddLoadContext(UITexture tex, TextureLoadedCall call, System.Object parms)
        {
            texIcon = tex;

            delgCall = call;

            objParms = parms;
        }
    }

	public class IconModelPool
	{
        /// <summary>
        /// Category flags that key the format strings in dicIconStr; ROOT maps to "{0}", so its
        /// value is used as the whole path unchanged.
        /// </summary>
        [LuaInterface.NoToLuaAttribute]
        public const int ROOT = 0;
		[LuaInterface.NoToLuaAttribute]
        public const int GOODS = 1;

		[LuaInterface.NoToLuaAttribute]
        public const int GOODS_GRAY = 2;

        [LuaInterface.NoToLuaAttribute]
        public const int HEAD_ROLE = 3;

        [LuaInterface.NoToLuaAttribute]
        public const int WINDOW = 4;

        [LuaInterface.NoToLuaAttribute]
        public const int HEAD_MONSTER = 5;

        [LuaInterface.NoToLuaAttribute]
        public const int MAP = 6;

        [LuaInterface.NoToLuaAttribute]
        public const int DROP = 7;

        [LuaInterface.NoToLuaAttribute]
        public const int HANDBOOK = 8;

        [LuaInterface.NoToLuaAttribute]
        public const int DAILY = 9;

        [LuaInterface.NoToLuaAttribute]
        public const int SKILL = 10;

        /// <summary>
        /// 窗口标题外装
        /// </summary>
        [LuaInterface.NoToLuaAttribute]
        public const int TITLE_EXTERIOR = 11;

		private static IconModelPool mInstance = null;

        /// <summary>
        /// Filled once by the static constructor; GetPath returns an empty string for any flag not
        /// in it.
        /// </summary>
        private static Dictionary<int, string> dicIconStr;

		/// <summary>
		/// Loaded textures keyed by full resource path; TextureLoaded replaces the entry on reload,
		/// UnloadAsset removes one path, and DestroyAll keeps only the listed paths.
		/// </summary>
		private Dictionary<string, Texture> m_dicTexture = new Dictionary<string, Texture>();

        /// <summary>
        /// Path lists per key; this class only reads it, in DestroyAll, to decide which cached
        /// textures survive.
        /// </summary>
        [LuaInterface.NoToLuaAttribute]
        public Dictionary<int, List<string>> dicIconLiveAcross = new Dictionary<int, List<string>>(); 

		// 贴图载入中的贴图缓冲区
		private Dictionary<string, List<IconAddLoadContext>> m_dicIconLoadlist = new Dictionary<string, List<IconAddLoadContext>>();

        /// <summary>
        /// Shared material for the current map, created lazily by SetMapIcon and reused until
        /// DestroyAll or UnLoadMapIcon drops it.
        /// </summary>
        private Material m_mapMaterial;

        // 地图载入结束标志
        private System.Action m_mapLoadEnd;

		/// <summary>
		/// A new category needs both a constant and an entry here; for example, GOODS with value
		/// "1001" formats to "Icon/Goods/1001".
		/// </summary>
		static IconModelPool()
		{
            Dictionary<int, string> dicTmp = new Dictionary<int, string>();
			dicTmp.Add(GOODS, "Icon/Goods/{0}");
            dicTmp.Add(GOODS_GRAY, "Icon/Gray/grayGoods_{0}");
            dicTmp.Add(HEAD_ROLE, "Icon/RoleHead/{0}");
            dicTmp.Add(HEAD_MONSTER, "Icon/MonsterHead/{0}");
            dicTmp.Add(WINDOW, "Icon/Windows/{0}");
            dicTmp.Add(MAP, "Icon/Map/littlemap_{0}");
            dicTmp.Add(DROP, "Icon/Goods/Drop/drop_{0}");
            dicTmp.Add(HANDBOOK, "Icon/Handbook/{0}");
            dicTmp.Add(DAILY, "Icon/Daily/{0}");
            dicTmp.Add(SKILL, "Icon/SkillIcon/{0}");
            dicTmp.Add(TITLE_EXTERIOR, "Icon/ExteriorTitle/{0}");
            dicTmp.Add(ROOT, "{0}");

            dicIconStr = dicTmp;
		}

		public IconModelPool()
		{
		}

		/// <summary>
		/// Created on first access; instances made through the public constructor keep separate
		/// caches.
		/// </summary>
		public static IconModelPool Instance
		{
			get
			{
				if (mInstance == null)
				{
					mInstance = new IconModelPool();
				}
				return mInstance;
			}
		}

        // 获取资源对象的RESOURCE资源路径
        [LuaInterface.NoToLuaAttribute]
        public static string GetPath(int intFlag, string value)
        {
            // An empty result marks an unknown flag: GetPath(MAP, "12") gives
            // "Icon/Map/littlemap_12", while GetPath(99, "x") gives "".
            string path = string.Empty;
            if (dicIconStr.ContainsKey(intFlag))
            {
                path = string.Format(dicIconStr[intFlag], value);
            }

            return path;
        }

        /// <summary>
        /// Queued waiters removed here are never called; if a load for the path is still running,
        /// TextureLoaded will still put its texture back into m_dicTexture.
        /// </summary>
        public void UnloadAsset(int intFlag, string value)
        {
            string path = GetPath(intFlag, value);

            m_dicTexture.Remove(path);
            m_dicIconLoadlist.Remove(path);
            ResourceManager.Instance.UnloadAsset(path);
        }

        /// <summary>
        /// On a cache hit the texture is assigned and the callback runs before this returns; on a
        /// miss both arrive later from TextureLoaded. An unknown flag yields an empty path, and
        /// then nothing is assigned and the callback is not called.
        /// </summary>
        public void GetIconTexture(int intFlag, string value, UITexture uiTextrue, TextureLoadedCall call = null, System.Object parms = null)
		{
            string path = GetPath(intFlag, value);

            if (!string.IsNullOrEmpty(path))
            {
                if (m_dicTexture.ContainsKey(path))
                {
                    if (null != uiTextrue) 
                        uiTextrue.mainTexture = m_dicTexture[path];

                    if (call != null)
                        call(m_dicTexture[path], parms);
                }
                else
                {
                    this.TextureLoad(path, uiTextrue, call, parms);
                }
            }
		}

        /// <summary>
        /// Rebuilds the texture cache so that only the paths in dicIconLiveAcross[intIconId]
        /// survive, each also passed to ResourceManager.Cache; with the default -1 and no list
        /// under it, every cached texture is dropped. All queued waiters are discarded, so loads
        /// still in flight will cache their texture but call nobody.
        /// </summary>
        [LuaInterface.NoToLuaAttribute]
        public void DestroyAll(int intIconId = -1)
        {
            List<string> dicCache = new List<string>();
            if (dicIconLiveAcross.ContainsKey(intIconId) && null != dicIconLiveAcross[intIconId])
            {
                dicCache = dicIconLiveAcross[intIconId];
            }

            // The kept entries go into a new dictionary that replaces m_dicTexture instead of
            // being filtered out of it in place.
            Dictionary<string, Texture> dicTmpCache = new Dictionary<string, Texture>();

            for (int i = 0; i < dicCache.Count; i++)
            {
                Resource.ResourceManager.Instance.Cache(dicCache[i]);
                if (m_dicTexture.ContainsKey(dicCache[i]))
                {
                    dicTmpCache.Add(dicCache[i], m_dicTexture[dicCache[i]]);
                }
            }

            m_dicTexture.Clear();
            m_dicTexture = dicTmpCache;

            m_dicIconLoadlist.Clear();

            if (null != m_mapMaterial)
            {
                // Any UITexture still pointing at this material shows no map afterwards, because
                // its texture and shader are cleared before the reference is released.
                m_mapMaterial.mainTexture = null;
                m_mapMaterial.shader = null;
                m_mapMaterial = null;
            }
        }

        /// <summary>
        /// A waiter with the same UITexture is registered once; its first callback and parms win,
        /// and null textures collapse into one entry only when their callbacks match.
        /// </summary>
        private void AddIconLoadCall(UITexture texture, string path, TextureLoadedCall call, System.Object parms)
        {
            IList<IconAddLoadContext> gameModelItems = null;
            // The list is created with the first waiter, and its existence is what later
            // TextureLoad calls read as "load in flight".
            if (!m_dicIconLoadlist.ContainsKey(path))
            {
                gameModelItems = new List<IconAddLoadContext>();
                m_dicIconLoadlist.Add(path, (List<IconAddLoadContext>)gameModelItems);
            }
            else
            {
                gameModelItems = m_dicIconLoadlist[path];
            }

            // 检查回调是否已经被添加过，如果添加过，则不再添加，免的多次重复调用回调
            bool hasAdd = false;
            for (int i = 0; i < gameModelItems.Count; ++i)
            {
                // For example, two calls with the same UITexture T and callbacks A then B leave
                // one entry holding A, while two calls with null textures and callbacks A then B
                // leave two entries.
                if (gameModelItems[i].texIcon == texture && (null != texture || gameModelItems[i].delgCall == call))
                {
                    hasAdd = true;
                    break;
                }
            }
            if (!hasAdd)
            {
                IconAddLoadContext loadContext = new IconAddLoadContext(texture, call, parms);
                gameModelItems.Add(loadContext);
            }
        }

		/// <summary>
		/// The first request for a path queues its waiter before starting the single load; requests
		/// arriving before that load finishes only join the queue.
		/// </summary>
		private void TextureLoad(string path, UITexture uitexture, TextureLoadedCall call, System.Object parms)
		{
			if(!m_dicIconLoadlist.ContainsKey(path))
			{
                this.AddIconLoadCall(uitexture, path, call, parms);

                IconAssetLoadContext icCtx = new IconAssetLoadContext(path);
                ResourceManager.Instance.Load(path,
                                                TextureLoaded,
                                                icCtx,
                                                true,
                                                true);
			}
            else
            {
                this.AddIconLoadCall(uitexture, path, call, parms);
            }
		}

		/// <summary>
		/// Completion handler for the load started in TextureLoad; it caches the texture, serves
		/// every waiter in queue order, removes the queue, and then calls ResourceManager.Unload
		/// while m_dicTexture keeps its own reference.
		/// </summary>
		private void TextureLoaded(UnityEngine.Object obj, System.Object parms)
		{
			Texture texture = (Texture)obj;
            IconAssetLoadContext iconCtx = (IconAssetLoadContext)parms;

			if(m_dicTexture.ContainsKey(iconCtx.strPath))
			{
				m_dicTexture.Remove(iconCtx.strPath);
			}
			// The cache is filled before the waiters run, so a callback that asks for the same
			// path again is served from the cache instead of joining a queue that is about to be
			// removed.
			m_dicTexture.Add(iconCtx.strPath, texture);

			if(m_dicIconLoadlist.ContainsKey(iconCtx.strPath))
			{
				List<IconAddLoadContext> gameModelItems = m_dicIconLoadlist[iconCtx.strPath];

				for(int i = 0;i < gameModelItems.Count;i++)
				{
					if(null != gameModelItems[i].texIcon)
					{
						gameModelItems[i].texIcon.mainTexture = texture;
					}
					
					if(null != gameModelItems[i].delgCall)
					{
						gameModelItems[i].delgCall(texture, gameModelItems[i].objParms);
					}
				}

                gameModelItems = null;
				m_dicIconLoadlist.Remove(iconCtx.strPath);
			}
		
			ResourceManager.Instance.Unload(iconCtx.strPath);
		}

        /// <summary>
        /// Career and sex are joined with no separator, so career 1 and sex 2 give
        /// "iconRoleHead_12"; nothing is loaded here.
        /// </summary>
        public string GetRoleDefaultHead(int intCareer, int intSex)
		{
            return string.Format("iconRoleHead_{0}{1}", intCareer, intSex);
		}

        /// <summary>
        /// With bCurrentMap true, every call reuses the one shared m_mapMaterial; with false, each
        /// call builds a new material that belongs to that UITexture alone.
        /// </summary>
        public void SetMapIcon(UITexture tex, string strRes, bool bCurrentMap = true)
        {
            string strTemRes = GetPath(IconModelPool.MAP, strRes);

            Material material = null;
            if (bCurrentMap)
            {
                if (null == m_mapMaterial)
                {
                    Shader shader = ShaderManager.Instance.GetShader("Custom/UI/nx_ui_split_alpha");
                    m_mapMaterial = new Material(shader);
                }

                // Runs once both halves have loaded; switching the GameObject off and on forces
                // the UITexture to redraw with the shared material's new textures.
                this.SetMaterialData(m_mapMaterial, strTemRes, delegate() 
                { 
                    tex.gameObject.SetActive(false); 
                    tex.SetDirty();
                    tex.MarkAsChanged();
                    tex.gameObject.SetActive(true);                                                                                 
                });
                
                material = m_mapMaterial;
            }
            else
            {
                Shader shader = ShaderManager.Instance.GetShader("Custom/UI/nx_ui_split_alpha");
                material = new Material(shader);

                this.SetMaterialData(material, strTemRes, delegate()
                {
                    tex.SetDirty();
                    tex.MarkAsChanged();                    
                });
            }

            // The material is assigned at once, before its textures arrive, and SetMaterialData
            // fills them in asynchronously.
            tex.material = material;
        }

        /// <summary>
        /// Returns early on an empty name without touching the material; otherwise tex.material
        /// must be non-null, because it is dereferenced straight away.
        /// </summary>
        public void UnLoadMapIcon(UITexture tex, string str)
        {
            if (string.IsNullOrEmpty(str)) return;

            tex.material.mainTexture = null;
            tex.material.shader = null;
            // The shared map material is forgotten only when this UITexture was the one using it,
            // so the next SetMapIcon with bCurrentMap creates a new one.
            if (tex.material == m_mapMaterial) m_mapMaterial = null;
            tex.material = null;

            string strTemRes = GetPath(IconModelPool.MAP, str);
            
            ResourceManager.Instance.UnloadAsset(strTemRes + "_RGB");
            ResourceManager.Instance.UnloadAsset(strTemRes + "_Alpha");
        }

        /// <summary>
        /// Starts two independent loads that share intCount through their closures, so call fires
        /// exactly once, on whichever load finishes second. For example, if alpha finishes first
        /// the count becomes 1, then RGB makes it 2 and call runs; if either load never completes,
        /// call never runs.
        /// </summary>
        private void SetMaterialData(Material material, string strRes, System.Action call)
        {
            int intCount = 0;

            // RGB贴图的资源设置
            string strRgb = strRes + "_RGB";
            ResourceManager.Instance.Load(strRgb,
                                        delegate(Object obj, System.Object parms)
                                        {
                                            material.SetTexture("_MainTex", obj as Texture);
                                            // The resource is unloaded right after being bound,
                                            // leaving the material to hold the texture reference.
                                            ResourceManager.Instance.Unload(strRgb);

                                            if ((++intCount) == 2)
                                            {
                                                call();
                                            }
                                        },
                                        null,
                                        true,
                                        true);


            string strAlpha = strRes + "_Alpha";
            ResourceManager.Instance.Load(strAlpha,
                                            delegate(Object obj, System.Object parms)
                                            {
                                                material.SetTexture("_MainTexAlpha", obj as Texture);
                                                ResourceManager.Instance.Unload(strAlpha);

                                                if ((++intCount) == 2)
                                                {
                                                    call();
                                                }
                                            },
                                            null,
                                            true,
                                            true);
        }
	}
}
