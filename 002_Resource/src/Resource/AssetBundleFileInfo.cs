using System.Collections.Generic;
using UnityEngine;

namespace Resource
{
    /// <summary>
    /// One asset bundle by its logical path (without ".assetbundle") and what was loaded from it.
    /// </summary>
    public class AssetBundleFileInfo
    {
        public string path;
        public bool isUnload;
        /// <summary>
        /// Read from the server, not from the local or packaged copy.
        /// </summary>
        public bool isServer;
        public bool isCached;
        public AssetBundle bundle;
        public Object obj;
        public byte[] bytes;
        public WWW www;
        public int assetRefCount;
        public int bundleRefCount;
        public List<AssetBundleFileInfo> depList;

        public AssetBundleFileInfo(string path, bool isUnload, bool isServer = false)
        {
            this.path = path;
            this.isUnload = isUnload;
            this.isServer = isServer;
        }

        public void Unload(bool unloadAllLoadedObjects)
        {
            if (bundle != null)
            {
                bundle.Unload(unloadAllLoadedObjects);
                bundle = null;
            }
            if (unloadAllLoadedObjects)
            {
                obj = null;
            }
        }
    }
}
