/*
 * Decides at startup whether the installed app package must be replaced, and hands that decision
 * to a Lua function named UpdateVersion. It does this by comparing the package version in a
 * bundled version file with the one on the server. StartCheckApkVersion runs a coroutine on a
 * lazily created component that survives scene loads. The coroutine first looks for a
 * plugin_config text resource, then reads the local and server version bundles one after the
 * other, each through its own coroutine that fills a VersionInfo supplied by the caller. Both
 * readers parse through ParseVersionInfo, and the outcome is left in isChangeApk for other code to
 * read.
 */
using System;
using System.Collections;
using UnityEngine;
using Game.Brivotra;

public class CheckVersion : UnityEngine.MonoBehaviour
{
    protected const string versionFileName = "version";
    /// <summary>
    /// Set on first access to Instance rather than from a scene object.
    /// </summary>
    private static CheckVersion instance;
    //是否需要更新APK
    public bool isChangeApk = false;

    /// <summary>
    /// Builds a GameObject named CheckVersion on first use and marks it DontDestroyOnLoad, so the
    /// component and its running coroutines outlive scene changes.
    /// </summary>
    public static CheckVersion Instance
    {
        get
        {
            if (null == instance)
            {
                GameObject go = new GameObject("CheckVersion");
                DontDestroyOnLoad(go);
                instance = go.AddComponent<CheckVersion>();
            }
            return instance;
        }
    }

    //启动下载更新
    public void StartCheckApkVersion()
    {
        // StartCoroutine needs a live MonoBehaviour, which is why callers reach this through
        // Instance.
        StartCoroutine(CheckApkVersion());
    }

    //检查是否需要更新APK
    IEnumerator CheckApkVersion()
    {
        // A missing plugin_config resource short-circuits the check: the update is requested at
        // once and neither version file is read.
        TextAsset config = Resources.Load("plugin_config", typeof(TextAsset)) as TextAsset;
        if (null == config)
        {
            //不存在就需要更新APK
            isChangeApk = true;
            LuaManager.Instance.CallFunction("UpdateVersion", new object[] { ClientConfig.strChannelFlag });
            yield break;
        }

        //读取streaming version
        Resource.VersionInfo streamingVersionInfo = new Resource.VersionInfo();
        // Waiting on each reader in turn means the server request starts only after the local read
        // has finished; a missing or malformed file leaves its VersionInfo as constructed.
        Resource.AssetBundleFileInfo streamingVersionFile = new Resource.AssetBundleFileInfo(versionFileName, true, false);
        yield return StartCoroutine(ReadStreamingVersionInfo(streamingVersionFile, streamingVersionInfo));

        //读取server version
        Resource.VersionInfo serverVersionInfo = new Resource.VersionInfo();
        Resource.AssetBundleFileInfo serverVersionFile = new Resource.AssetBundleFileInfo(versionFileName, true, true);
        yield return StartCoroutine(ReadServerVersionInfo(serverVersionFile, serverVersionInfo));

        Debugger.Log("server:{0}.{1}, local :{2}.{3} , channel:{4}",
                                                                     serverVersionInfo.apkVersion,
                                                                     serverVersionInfo.assetVersion,
                                                                     streamingVersionInfo.apkVersion,
                                                                     streamingVersionInfo.assetVersion, ClientConfig.strChannelFlag);

        // Only the package number decides. For example, server 3.10 against local 2.40 sets the
        // flag, while server 2.50 against local 2.40 does not. assetVersion is logged but not
        // compared.
        if (serverVersionInfo.apkVersion > streamingVersionInfo.apkVersion)
        {
            //需要更新APK
            isChangeApk = true;
            LuaManager.Instance.CallFunction("UpdateVersion", new object[] { ClientConfig.strChannelFlag });
        }
    }

    IEnumerator ReadStreamingVersionInfo(Resource.AssetBundleFileInfo streamingVersionFile, Resource.VersionInfo streamingVersionInfo)
    {
        string streamingVersionPath = Resource.ResourcePath.GetStreamPath(versionFileName);
        WWW streamingVersionWWW = WWW.LoadFromCacheOrDownload(streamingVersionPath, 0);
        yield return streamingVersionWWW;

        //本地是否存在version配置文件
        streamingVersionFile.bundle = streamingVersionWWW.assetBundle;
        // mainAsset is read only when the bundle loaded, so a missing file leaves obj null instead
        // of throwing here.
        streamingVersionFile.obj = null != streamingVersionWWW.assetBundle ? streamingVersionWWW.assetBundle.mainAsset : null;
        if (null != streamingVersionFile.bundle)
        {
            ParseVersionInfo((streamingVersionFile.obj as TextAsset).text, streamingVersionInfo);
            // Unloading with true also destroys the loaded TextAsset, so the text has to be parsed
            // before this call.
            streamingVersionFile.Unload(true);
        }
        else
        {
            Debugger.LogError("---streaming version file not exist---");
        }
    }

    IEnumerator ReadServerVersionInfo(Resource.AssetBundleFileInfo serverVersionFile, Resource.VersionInfo serverVersionInfo)
    {
        // Seconds since the Unix epoch, added as a query string so each request uses a new URL and
        // no cached copy is returned, e.g. ".../version.assetbundle?1234567".
        long unixTime = Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 01, 0, 0, 0, 0)).TotalSeconds);
        string serverVersionPath = string.Format("{0}{1}{2}", Resource.ResourcePath.serverPath, versionFileName, ".assetbundle");
        serverVersionPath = serverVersionPath + "?" + unixTime.ToString();//不使用缓存
        WWW serverVersionWWW = WWW.LoadFromCacheOrDownload(serverVersionPath, 0);
        yield return serverVersionWWW;

        //服务器是否存在version配置文件
        serverVersionFile.bundle = serverVersionWWW.assetBundle;
        serverVersionFile.obj = null != serverVersionWWW.assetBundle ? serverVersionWWW.assetBundle.mainAsset : null;
        if (null != serverVersionFile.bundle)
        {
            ParseVersionInfo((serverVersionFile.obj as TextAsset).text, serverVersionInfo);
            serverVersionFile.Unload(true);
        }
        else
        {
            Debugger.LogError("---server version file not exist---");
        }
    }

    /// <summary>
    /// Expects exactly two lines of the form name:number and takes the part after the first colon.
    /// For example, "apk:3\nasset:12" gives apkVersion 3 and assetVersion 12. Any other line count
    /// leaves versionInfo unchanged, and a line with no colon or a non-integer value makes
    /// int.Parse or the index throw.
    /// </summary>
    void ParseVersionInfo(string str, Resource.VersionInfo versionInfo)
    {
        // Splitting on "\r" and "\n" separately with RemoveEmptyEntries gives the same two entries
        // for both CRLF and LF line endings.
        string[] splits = str.Split(new string[] { "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);
        if (splits.Length == 2)
        {
            versionInfo.apkVersion = int.Parse(splits[0].Split(':')[1]);
            versionInfo.assetVersion = int.Parse(splits[1].Split(':')[1]);
        }
    }
}
