/*
 * Loads asset bundles through UpdateManager coroutines, caches them with reference counts and
 * hands the loaded object to callbacks. Load answers at once from the strong cache or the
 * weak-reference cache. Otherwise it queues a ResourceRequest and starts one StartLoad coroutine
 * per path; StartLoad first loads the dependencies listed in bundleDepDic, then loads the bundle
 * itself or takes the asset out of a merged bundle named in bundleMergeDic. Each path moves from
 * m_downloadDic to m_cacheDic, and ServeRequests then raises reference counts and runs the queued
 * callbacks. UnloadAsset, Unload and the two bulk sweeps release entries according to those counts
 * and flags.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LuaInterface;
using Game.Brivotra;
using System;
using System.IO;

namespace Resource
{
    /// <summary>
    /// 资源加载请求数据
    /// </summary>
    public class ResourceRequest
    {
        /// <summary>
        /// Holds one caller's callback and param until the bundle at path is ready. Several
        /// requests can share one path.
        /// </summary>
        public ResourceRequest(string path, ResourceCallback callback, System.Object param)
        {
            this.path = path;
            this.callback = callback;
            this.param = param;
        }
        public string path;
        public ResourceCallback callback;
        public System.Object param;
    }

    /// <summary>
    /// ab资源管理类
    /// </summary>
    public class ResourceManager : MonoBehaviour
    {
        /// <summary>
        /// 单例对象
        /// </summary>
        private static ResourceManager instance;

        /// <summary>
        /// 单例访问
        /// </summary>
        public static ResourceManager Instance
        {
            // The first access creates a GameObject kept across scene loads, because the loading
            // coroutines run on this component.
            get
            {
                if (instance == null)
                {
                    GameObject go = new GameObject("ResourceManager");
                    DontDestroyOnLoad(go);
                    instance = go.AddComponent<ResourceManager>();
                }
                return instance;
            }
        }

        /// <summary>
        /// 弱引用对象缓存，这个字典中的资源不会因为调用unload而释放，会当做缓存池，节约加载开销
        /// </summary>
        private Dictionary<string, WeakReference> _weakCache = new Dictionary<string, WeakReference>();
        /// <summary>
        /// 回收缓存获取
        /// </summary>
        [NoToLuaAttribute]
        private UnityEngine.Object GetWeakObject(string path)
        {
            // The weak cache does not keep objects alive, so a lookup can miss after a garbage
            // collection even though the path was stored. Only live targets are returned.
            WeakReference wr;
            if (_weakCache.TryGetValue(path, out wr) && wr.IsAlive)
            {
                return (UnityEngine.Object)wr.Target;
            }
            return null;
        }

        /// <summary>
        /// 回收缓存设置
        /// </summary>
        [NoToLuaAttribute]
        private void SetWeakObject(string path, UnityEngine.Object gameObject)
        {
            // A null result from a load is not recorded, so any earlier entry for the path stays
            // in place.
            if (gameObject == null)
            {
                return;
            }
            WeakReference wr = new WeakReference(gameObject);
            _weakCache[path] = wr;
        }
        /// <summary>
        ///  资源缓存对象字典
        /// </summary>
        private Dictionary<string, AssetBundleFileInfo> m_cacheDic = new Dictionary<string, AssetBundleFileInfo>();
        /// <summary>
        /// 正在下载资源字典
        /// </summary>
        private Dictionary<string, AssetBundleFileInfo> m_downloadDic = new Dictionary<string, AssetBundleFileInfo>();

        /// <summary>
        /// 资源加载请求队列
        /// </summary>
        private List<ResourceRequest> m_requestList = new List<ResourceRequest>();
        /// <summary>
        /// 初始化bundle依赖关系
        /// </summary>
        public Dictionary<string, List<BundleDepInfoConfigVo>> bundleDepDic = new Dictionary<string, List<BundleDepInfoConfigVo>>();

        /// <summary>
        /// Maps an asset path, or the directory that holds it, to the path of the merged bundle
        /// that contains it.
        /// </summary>
        public Dictionary<string, string> bundleMergeDic = new Dictionary<string, string>();


        /// <summary>
        /// Example: for "ui/icons/btn" the exact key "ui/icons/btn" is tried first, then
        /// "ui/icons"; only that one parent level is checked. With no match the path itself is
        /// returned and bMerge is false.
        /// </summary>
        [NoToLuaAttribute]
        private string GetMergeBundle(string strPath, out bool bMerge)
        {
            string strMerge = null;
            if (bundleMergeDic.TryGetValue(strPath, out strMerge))
            {
                bMerge = true;
                return strMerge;
            }
            int lastIndex = strPath.LastIndexOf("/");
            if (lastIndex != -1)
            {
                string strDir = strPath.Substring(0, lastIndex);
                if (bundleMergeDic.TryGetValue(strDir, out strMerge))
                {
                    bMerge = true;
                    return strMerge;
                }
            }
            bMerge = false;
            return strPath;
        }
        /// <summary>
        /// 资源加载
        /// </summary>
        /// <param path="path">资源相对路径</param>
        /// <param callback="callback">回调对象</param>
        /// <param isUnload="isUnload">是否单独释放</param>
        public void Load(string path, ResourceCallback callback, System.Object param = null, bool isUnload = true, bool isImmediate = true)
        {
            // 如果缓存中存在资源，则直接返回
            if (m_cacheDic.ContainsKey(path))
            {
                {
                    // A cache hit is handled synchronously. The entry and each of its dependencies
                    // gain one reference, the same as ServeRequests gives a fresh load, so every
                    // such Load needs one matching UnloadAsset.
                    AssetBundleFileInfo fileInfo = m_cacheDic[path];

                    fileInfo.assetRefCount++;

                    if (fileInfo.depList != null)
                    {
                        for (int i = 0; i < fileInfo.depList.Count; i++)
                        {
                            AssetBundleFileInfo info = fileInfo.depList[i];
                            info.assetRefCount++;
                        }
                    }
                    if (callback != null)
                    {
                        callback(fileInfo.obj, param);
                    }
                }
                return;
            }
            // 弱引用管理中存在资源，则直接返回
            UnityEngine.Object weakObj = GetWeakObject(path);
            // An object found only in the weak cache is returned without a cache entry or a
            // reference count, so UnloadAsset on that path finds nothing to release.
            if (weakObj != null)
            {
                if (callback != null)
                {
                    callback(weakObj, param);
                }
                return;
            }
            // 将请求信息加入加载队列管理
            m_requestList.Add(new ResourceRequest(path, callback, param));
            //判断下载队列中是否有相同请求，如果存在则直接跳过下载请求
            if (!m_downloadDic.ContainsKey(path))
            {
                // Only the first request for a path creates the entry and starts StartLoad. Later
                // requests wait in m_requestList, and their isUnload and isImmediate arguments are
                // not used.
                AssetBundleFileInfo fileInfo = new AssetBundleFileInfo(path, isUnload);
                m_downloadDic.Add(path, fileInfo);
                StartCoroutine(StartLoad(path, isUnload, isImmediate));
            }
          
        }

        /// <summary>
        /// 资源单独释放
        /// </summary>
        /// <param name="path"></param>
        public void Unload(string path)
        {
            // Passes false to AssetBundleFileInfo.Unload for the entry and its cached
            // dependencies, but leaves them in m_cacheDic with their reference counts unchanged.
            if (m_cacheDic.ContainsKey(path))
            {
                AssetBundleFileInfo fileInfo = m_cacheDic[path];

                if (fileInfo.bundle != null)
                {
                    fileInfo.Unload(false);
                }

                if (fileInfo.depList != null)
                {
                    for (int i = 0; i < fileInfo.depList.Count; i++)
                    {
                        AssetBundleFileInfo info = fileInfo.depList[i];
                        if (m_cacheDic.ContainsKey(info.path))
                        {
                            AssetBundleFileInfo depInfo = m_cacheDic[info.path];
                            depInfo.Unload(false);
                        }
                    }
                }
            }

            // If the path lives in a merged bundle, one of the merged bundle's references is
            // dropped, and the merged bundle leaves the cache when none remain.
            bool bMerge = false;
            string mergePath = GetMergeBundle(path, out bMerge);
            if (bMerge&&m_cacheDic.ContainsKey(mergePath))
            {
                AssetBundleFileInfo info = m_cacheDic[mergePath];
                if ((--info.bundleRefCount) <= 0)
                {
                    info.Unload(false);
                    m_cacheDic.Remove(mergePath);
                }
            }
        }

        /// <summary>
        /// 资源释放
        /// </summary>
        /// <param name="path"></param>
        public void UnloadAsset(string path)
        {
            if (m_cacheDic.ContainsKey(path))
            {
                AssetBundleFileInfo fileInfo = m_cacheDic[path];

                // Example: after two Loads the count is 2. The first UnloadAsset brings it to 1
                // and keeps everything; the second brings it to 0, unloads with true and removes
                // the entry.
                if (--fileInfo.assetRefCount <= 0)
                {
                    m_cacheDic[path].Unload(true);
                    m_cacheDic.Remove(path);

                    if (fileInfo.depList != null)
                    {
                        for (int i = 0; i < fileInfo.depList.Count; i++)
                        {
                            AssetBundleFileInfo info = fileInfo.depList[i];
                            // Each dependency loses the reference that the asset's Load gave it,
                            // and it is removed only when its own count reaches zero, so
                            // dependencies shared with other loaded assets stay cached.
                            if (--info.assetRefCount <= 0)
                            {
                                if (m_cacheDic.ContainsKey(info.path))
                                {
                                    m_cacheDic[info.path].Unload(true);
                                    m_cacheDic.Remove(info.path);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 清除无用资源
        /// </summary>
        [NoToLuaAttribute]
        public void UnloadUnusedAssets()
        {
            // Stopping every coroutine abandons loads in flight. Entries still in m_downloadDic
            // are therefore unloaded, and queued requests are dropped without their callbacks
            // running.
            UpdateManager.Instance.StopAllCoroutines();
            this.StopAllCoroutines();

            foreach (KeyValuePair<string, AssetBundleFileInfo> info in m_downloadDic)
            {
                info.Value.Unload(true);
            }
            m_downloadDic.Clear();
            m_requestList.Clear();

            List<AssetBundleFileInfo> newCache = new List<AssetBundleFileInfo>();
            foreach (var fileInfo in m_cacheDic.Values)
            {
                // Entries loaded with isUnload false, or marked by Cache, survive the sweep. A
                // dependency is released here only if it meets the same two conditions.
                if (fileInfo.isUnload && !fileInfo.isCached)
                {
                    if (fileInfo.depList != null && fileInfo.depList.Count > 0)
                    {
                        for (int i = 0; i < fileInfo.depList.Count; i++)
                        {
                            if (fileInfo.depList[i].isUnload && !fileInfo.depList[i].isCached)
                            {
                                fileInfo.depList[i].Unload(true);
                            }
                        }
                        fileInfo.depList.Clear();
                    }
                    fileInfo.Unload(true);
                }
                else
                {
                    newCache.Add(fileInfo);
                }
            }
            m_cacheDic.Clear();
            for (int i = 0; i < newCache.Count; i++)
            {
                AssetBundleFileInfo fileInfo = newCache[i];
                // The isCached mark is cleared on every surviving entry, so one Cache call
                // protects an entry through a single sweep only.
                fileInfo.isCached = false;
                if (!m_cacheDic.ContainsKey(fileInfo.path))
                {
                    m_cacheDic.Add(fileInfo.path, fileInfo);
                }
            }

            Resources.UnloadUnusedAssets();
            System.GC.Collect();
        }

        /// <summary>
        /// 清除无用资源
        /// </summary>
        [NoToLuaAttribute]
        public void UnloadAllCacheAssets()
        {
            // Unlike UnloadUnusedAssets, this ignores isUnload and isCached and releases every
            // cached entry and dependency. It leaves loads in m_downloadDic and their coroutines
            // running.
            foreach (var fileInfo in m_cacheDic.Values)
            {
                if (fileInfo.depList != null && fileInfo.depList.Count > 0)
                {
                    for (int i = 0; i < fileInfo.depList.Count; i++)
                    {
                        fileInfo.depList[i].Unload(true);
                    }
                    fileInfo.depList.Clear();
                }
                fileInfo.Unload(true);
            }
            m_cacheDic.Clear();
            Resources.UnloadUnusedAssets();
            System.GC.Collect();
        }
        /// <summary>
        /// 输出资源缓存数据
        /// </summary>
        [NoToLuaAttribute]
        public void DebugPrintCache()
        {
            string content = string.Empty;
            foreach (KeyValuePair<string, AssetBundleFileInfo> kvp in m_cacheDic)
            {
                // Each line holds the cache key and the entry's path, and the file is overwritten
                // on every call.
                content += string.Format("{0}:{1}\n", kvp.Key, kvp.Value.path);
            }
            File.WriteAllText(Application.dataPath + "/resCache.txt", content);
        }

        /// <summary>
        /// Marks a cached entry and its cached dependencies so the next UnloadUnusedAssets keeps
        /// them; paths not yet in the cache stay unmarked. Dependency names drop ".assetbundle" so
        /// they match the cache keys.
        /// </summary>
        public void Cache(string path)
        {  
            if (m_cacheDic.ContainsKey(path))
            {
                m_cacheDic[path].isCached = true;
                if (bundleDepDic.ContainsKey(path))
                {
                    List<BundleDepInfoConfigVo> depInfoList = bundleDepDic[path];

                    for (int j = 0; j < depInfoList.Count; j++)
                    {
                        BundleDepInfoConfigVo depInfoVo = depInfoList[j];
                        string depPath = depInfoVo.dep.Replace(".assetbundle", string.Empty);


                        if (m_cacheDic.ContainsKey(depPath))
                        {
                            m_cacheDic[depPath].isCached = true;
                        }

                    }
                }
            }

        }
        /// <summary>
        /// 开始下载资源
        /// </summary>
        /// <param path="path">下载资源相对路径</param>
        /// <param isUnload="isUnload">是否单个释放</param>
        private IEnumerator StartLoad(string path, bool isUnload = true, bool isImmediate = true)
        {
            // 等待一帧
            yield return new WaitForEndOfFrame();
            // 获取资源依赖关系信息
            List<AssetBundleFileInfo> depList = new List<AssetBundleFileInfo>();
            // Waiting for the end of the frame lets Load return before anything loads.
            // Dependencies then load one at a time, in bundleDepDic order, before the bundle
            // itself.
            if (bundleDepDic.ContainsKey(path))
            {
                List<BundleDepInfoConfigVo> depInfoList = bundleDepDic[path];

                for (int i = 0; i < depInfoList.Count; i++)
                {
                    BundleDepInfoConfigVo depInfoVo = depInfoList[i];
                    // Every dependency name is expected to end in ".assetbundle", and its last
                    // twelve characters are cut to form the cache key. For example,
                    // "ui/common.assetbundle" becomes "ui/common".
                    string depPath = depInfoVo.dep.Substring(0, depInfoVo.dep.Length - ".assetbundle".Length);

                    //等待缓存中清空资源
                    while (m_downloadDic.ContainsKey(depPath))
                    {
                        // Another coroutine is already loading this dependency. Waiting until it
                        // moves to m_cacheDic avoids loading the same bundle twice.
                        yield return null;
                    }

                    AssetBundleFileInfo depInfo = new AssetBundleFileInfo(depPath, isUnload);

                    if (!m_cacheDic.ContainsKey(depPath) &&
                        !m_downloadDic.ContainsKey(depPath))
                    {
                        // The dependency is registered in m_downloadDic before yielding, so other
                        // coroutines that need it wait here instead of starting a second load.
                        m_downloadDic.Add(depPath, depInfo);
                        // 如果弱引用管理中的对象已经释放
                        if (GetWeakObject(depInfo.path) == null)
                        {
                            IEnumerator routine = UpdateManager.Instance.StartLoadOrDownload(depInfo, null, isImmediate, false);
                            yield return StartCoroutine(routine);
                            SetWeakObject(depInfo.path, depInfo.obj);
                        }
                        else
                        {
                            depInfo.obj = GetWeakObject(depInfo.path);
                        }
                        m_cacheDic.Add(depPath, depInfo);
                        m_downloadDic.Remove(depPath);
                        // Requests that asked for the dependency path directly are served as soon
                        // as it is cached, without waiting for the parent bundle.
                        ServeRequests(depPath, depInfo);
                    }
                    // The cached entry of the dependency is added, so the reference counts raised
                    // through depList land on the cached entry.
                    depList.Add(m_cacheDic[depPath]);
                }
            }

            // 加载AssetBundle资源
            AssetBundleFileInfo fileInfo = m_downloadDic[path];

            bool bMerge = false;
            string mergePath = GetMergeBundle(path, out bMerge);

            if (bMerge)
            {
                AssetBundleFileInfo mergeFileInfo = null;
                // A merged bundle enters m_cacheDic at the same moment it enters m_downloadDic. So
                // one still loading for another coroutine is found here and gets its reference
                // before the wait below.
                if (m_cacheDic.ContainsKey(mergePath))
                {
                    mergeFileInfo = m_cacheDic[mergePath];
                    mergeFileInfo.bundleRefCount++;
                }

                //等待缓存中清空资源
                while (m_downloadDic.ContainsKey(mergePath))
                {
                    yield return null;
                }

                if (!m_cacheDic.ContainsKey(mergePath) && !m_downloadDic.ContainsKey(mergePath))
                {
                    // A new merged bundle starts with one reference, for this asset. Each later
                    // asset taken from it adds one, and Unload takes them away.
                    mergeFileInfo = new AssetBundleFileInfo(mergePath, isUnload);
                    mergeFileInfo.bundleRefCount++;

                    m_cacheDic.Add(mergePath, mergeFileInfo);
                    m_downloadDic.Add(mergePath, mergeFileInfo);
                    if (GetWeakObject(mergeFileInfo.path) == null)
                    {
                        IEnumerator routine = UpdateManager.Instance.StartLoadOrDownload(mergeFileInfo, null, isImmediate, false);
                        yield return StartCoroutine(routine);
                        SetWeakObject(mergeFileInfo.path, mergeFileInfo.obj);
                    }
                    else
                    {
                        mergeFileInfo.obj = GetWeakObject(mergeFileInfo.path);
                    }
                    m_downloadDic.Remove(mergePath);
                }

                // The asset is read from the merged bundle by the last segment of its path; for
                // example, "ui/icons/btn" loads "btn".
                string bundleName = path.Substring(path.LastIndexOf('/') + 1);

                if (mergeFileInfo == null)
                {
                    // On either failure the error is logged and fileInfo.obj is not set, yet the
                    // entry is still cached below and its requests are served.
                    Debugger.Log("load error1:{0}=={1}", fileInfo.path, mergeFileInfo);
                }
                else if(null == mergeFileInfo.bundle)
                {
                    Debugger.Log("load error2:{0}=={1}", fileInfo.path, mergeFileInfo);
                }
                else
                {
                    fileInfo.obj = mergeFileInfo.bundle.Load(bundleName, typeof(UnityEngine.Object));
                    SetWeakObject(fileInfo.path, fileInfo.obj);
                }
            }
            else
            {
                // A bundle that is not merged is loaded by UpdateManager directly into its own
                // entry.
                yield return StartCoroutine(UpdateManager.Instance.StartLoadOrDownload(fileInfo, null, isImmediate, false));
                SetWeakObject(fileInfo.path, fileInfo.obj);
            }
            m_cacheDic.Add(path, fileInfo);
            m_downloadDic.Remove(path);
            // 设置依赖
            depList.Capacity = depList.Count;
            // Attaching depList before ServeRequests lets each served request also raise the count
            // of every dependency.
            fileInfo.depList = depList;
            // 加载资源
            ServeRequests(path, fileInfo);
        }

        /// <summary>
        /// Hands the loaded bundle to every request queued for its path, raising its count and its
        /// dependencies' counts once per request.
        /// </summary>
        private void ServeRequests(string path, AssetBundleFileInfo fileInfo)
        {
            // Walking backwards keeps the indexes valid after RemoveAt, and it serves the newest
            // requests first.
            for (int i = m_requestList.Count - 1; i >= 0; i--)
            {
                // The bounds check tests the index again because a callback may change
                // m_requestList, for example by calling Load or UnloadUnusedAssets.
                if (i >= 0 && i < m_requestList.Count)
                {
                    ResourceRequest request = m_requestList[i];
                    if (request.path == path)
                    {
                        //资源引用计数增加
                        fileInfo.assetRefCount++;

                        if (fileInfo.depList != null && fileInfo.depList.Count > 0)
                        {
                            for (int j = 0; j < fileInfo.depList.Count; j++)
                            {
                                AssetBundleFileInfo info = fileInfo.depList[j];
                                info.assetRefCount++;
                            }
                        }

                        m_requestList.RemoveAt(i);
                        if (request.callback != null)
                        {
                            request.callback(fileInfo.obj, request.param);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// On Windows only, logs every cached entry whose last path segment equals that of path,
        /// such as "a/btn" and "b/btn".
        /// </summary>
        private void CheckRepeatBundle(string path)
        {
            if (Application.platform == RuntimePlatform.WindowsEditor ||
                Application.platform == RuntimePlatform.WindowsPlayer)
            {
                string filename = path;
                if (filename.LastIndexOf('/') != -1)
                {
                    filename = filename.Substring(filename.LastIndexOf('/') + 1, filename.Length - filename.LastIndexOf('/') - 1);
                }
                foreach (KeyValuePair<string, AssetBundleFileInfo> kvp in m_cacheDic)
                {
                    var fileInfo = kvp.Value;
                    var filepath = fileInfo.path;
                    if (filepath.LastIndexOf('/') != -1)
                    {
                        filepath = filepath.Substring(filepath.LastIndexOf('/') + 1, filepath.Length - filepath.LastIndexOf('/') - 1);
                    }
                    if (filename == filepath)
                    {
                        Debugger.Log("----bundle already exist----: {0}  {1}", path, fileInfo.path);
                    }
                }
            }
        }

        /// <summary>
        /// 加载单个的ab资源
        /// </summary>
        /// <param name="path"></param>
        /// <param name="callback"></param>
        public void LoadStreamAssetTexture(string path, Action<Texture> callback)
        {
            // 前缀
            if (Application.platform == RuntimePlatform.Android)
            {
                path = string.Format("{0}/{1}", Application.streamingAssetsPath, path);
            }
            else if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                path = string.Format("file://{0}/{1}", Application.streamingAssetsPath, path);
            }
            else if (Application.platform == RuntimePlatform.WindowsEditor ||
                         Application.platform == RuntimePlatform.WindowsPlayer ||
                         Application.platform == RuntimePlatform.OSXEditor ||
                         Application.platform == RuntimePlatform.OSXPlayer)
            {
                path = string.Format("file:///{0}/{1}", Application.streamingAssetsPath, path);
            }

            StartCoroutine(LoadStreamAssetTex(path, callback));
        }
        private IEnumerator LoadStreamAssetTex(string path, Action<Texture> callback)
        {
            WWW www = new WWW(path);
            yield return www;
            // On error the callback receives null, so callers must handle a missing texture.
            if (!string.IsNullOrEmpty(www.error))
            {
                www.Dispose();
                if(null != callback)
                    callback(null);
                yield break;
            }
            
            if (null != callback)
                callback(www.texture);

        }

        /// <summary>
        /// Only Android can return true; iOS and every other platform fall through to false.
        /// </summary>
        public bool isPad()
        {
            //ios
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
            }
            //android
            else if (Application.platform == RuntimePlatform.Android)
            {
                // The diagonal in inches is the pixel diagonal divided by dpi. For example,
                // 1920x1200 at 320 dpi gives about 2264/320 ≈ 7.08, so the device counts as a pad.
                float fltSize = (float)Mathf.Sqrt(Screen.width * Screen.width + Screen.height * Screen.height) / Screen.dpi;

                return fltSize >= 7.0f;
            }
            return false;
        }
    }
}
