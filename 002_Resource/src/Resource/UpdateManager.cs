/*
 * Runs the hot-update check and bundle loading as coroutines on one persistent component.
 * CheckUpdate reads the packaged version, then the local version and asset list, then the server's
 * version and list. It downloads every listed file whose md5 differs from this client's copy, in
 * sortId order, into localPath. Only when all of them succeed does it write the server version and
 * list locally and mark AssetListManager done. StartLoadOrDownload, Download and
 * NetDownloadAssetbundle form one chain that fills an AssetBundleFileInfo's bytes, bundle and obj.
 * Progress reaches the update screen through the UpdateStateMVo that OnStart creates.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using LitJson;
using SharpCompress.Compressors.LZMA;

namespace Resource
{
    /// <summary>
    /// Hot update and bundle loading: checks the server's version and asset list, downloads what
    /// changed to localPath, and loads bundles from there, from StreamingAssets or from the server.
    /// Also holds the build settings (a PC build without SDK by default).
    /// </summary>
    public class UpdateManager : MonoBehaviour
    {
        public const string versionFileName = "version";
        public const string assetListFileName = "assetList";
        /// <summary>
        /// PlayerPrefs key suffixes: name + "__md5__" holds the md5 of the downloaded copy, and
        /// LocalMd5 reads it first. name + "__fileInfo__" holds the whole list line.
        /// </summary>
        private const string __md5__ = "__md5__";
        private const string __fileInfo__ = "__fileInfo__";

        public static bool isUseSDK = false;
        public static VersionType versionType = VersionType.Release;
        public static NetworkType networkType = NetworkType.WAN;
        public static Dictionary<string, VersionType> dicVersionType = new Dictionary<string, VersionType>();
        /// <summary>
        /// Set to true as soon as CheckUpdate starts.
        /// </summary>
        public static bool isUpdate = false;
        public static bool islocalPackage = false;
        public static bool isFirstEnterGame = true;
        public static string buildTime = string.Empty;
        public static JsonData jsonData = null;
        public static string initJsonString = string.Empty;

        private static UpdateManager instance;
        public static UpdateManager Instance
        {
            get
            {
                // On first access this creates a GameObject that survives scene loads and adds the
                // component. Later calls return that same component.
                if (instance == null)
                {
                    GameObject go = new GameObject("UpdateManager");
                    DontDestroyOnLoad(go);
                    instance = go.AddComponent<UpdateManager>();
                }
                return instance;
            }
        }

        /// <summary>
        /// Until ReadVersion fills them, these report version 0.0.
        /// </summary>
        private VersionInfo m_streamVersion = new VersionInfo();
        private VersionInfo m_serverVersion = new VersionInfo();
        private VersionInfo m_currentVersion = new VersionInfo();
        private UpdateStateMVo m_updateStateMVo = new UpdateStateMVo();

        /// <summary>
        /// Shows the update screen with this check's state; the check starts once the screen has loaded.
        /// </summary>
        public void OnStart(UpdateFinishCallback callback)
        {
            // A new state object for each check. Finish keeps its own reference, so the End it
            // sets a frame later still reaches the object of the check that finished.
            m_updateStateMVo = new UpdateStateMVo();
            // CheckUpdate only starts from Init's callback, so it never runs before the update
            // screen is ready.
            UpdateProcessView.Init(m_updateStateMVo, () => StartCoroutine(CheckUpdate(callback)));
        }

        private IEnumerator CheckUpdate(UpdateFinishCallback callback)
        {
            isUpdate = true;

            AssetBundleFileInfo streamVersion = new AssetBundleFileInfo(versionFileName, true);
            // The packaged version is read directly from StreamingAssets, ignoring any downloaded
            // copy. isImmediate is set so obj holds the text asset that ReadVersion needs.
            yield return StartCoroutine(Download(ResourcePath.GetStreamPath(versionFileName), streamVersion, null, true, false, true));
            m_streamVersion = ReadVersion(streamVersion);
            AssetBundleFileInfo localVersion = new AssetBundleFileInfo(versionFileName, true);
            // With isServer and isDownload both false, this loads the downloaded copy in localPath
            // if there is one, else the packaged copy, and never contacts the server.
            yield return StartCoroutine(StartLoadOrDownload(localVersion, null, true, false));
            m_currentVersion = ReadVersion(localVersion);
            AssetBundleFileInfo localList = new AssetBundleFileInfo(assetListFileName, true);
            yield return StartCoroutine(StartLoadOrDownload(localList, null, true, false));
            // If the bundle failed to load, ReadText gives "" and Parse returns an empty
            // dictionary. Every server file then counts as changed.
            AssetListManager.localFilesDic = AssetListManager.Parse(ReadText(localList));
            localList.Unload(true);

            // Unix time in whole seconds, used as the query string so each check requests a fresh
            // URL instead of a cached reply.
            string time = Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalSeconds).ToString();
            AssetBundleFileInfo serverVersion = new AssetBundleFileInfo(versionFileName, true, true);
            // The server version is downloaded without being saved. Its bytes are kept so they can
            // be written to localPath only after every file succeeds.
            yield return StartCoroutine(Download(ServerUrl(versionFileName + ResourcePath.bundleExtension, time), serverVersion, null, true, false, true));
            AssetBundleFileInfo serverList = new AssetBundleFileInfo(assetListFileName, true, true);
            yield return StartCoroutine(Download(ServerUrl(assetListFileName + ResourcePath.bundleExtension, time), serverList, null, true, false, true));
            // If either server file is missing, the check ends with local files untouched,
            // m_serverVersion unchanged and the asset list not marked done.
            if (serverVersion.bundle == null || serverList.bundle == null)
            {
                Debug.LogError("---server version or asset list not found---");
                yield return Finish(callback);
                yield break;
            }
            m_serverVersion = ReadVersion(serverVersion);
            AssetListManager.serverFilesDic = AssetListManager.Parse(ReadText(serverList));

            List<UpdateFileInfo> changed = new List<UpdateFileInfo>();
            foreach (UpdateFileInfo info in AssetListManager.serverFilesDic.Values)
            {
                // A file counts as changed when its type is not skipped and its md5 differs from
                // LocalMd5. A file unknown to this client has an empty local md5, so it is always
                // downloaded.
                if (!AssetListManager.AssetListUpdateType.Contains(info.type) && info.md5 != LocalMd5(info.name))
                {
                    changed.Add(info);
                    // The total comes from the list's size fields, not from the bytes actually
                    // received.
                    m_updateStateMVo.m_totalUpdateSize += info.size;
                }
            }
            // Ascending sortId. List.Sort is not stable, so files with equal sortId have no fixed
            // order.
            changed.Sort((a, b) => a.sortId.CompareTo(b.sortId));
            m_updateStateMVo.m_totalUpdateCount = changed.Count;
            m_updateStateMVo.m_updateState = UpdateState.Download;

            foreach (UpdateFileInfo info in changed)
            {
                // Strips the extension to get the logical path, for example "ui/login.assetbundle"
                // becomes "ui/login". GetDecompressPath adds the extension back when the file is
                // saved.
                string path = info.name.Substring(0, info.name.Length - ResourcePath.bundleExtension.Length);
                AssetBundleFileInfo fileInfo = new AssetBundleFileInfo(path, true, true);
                // Saved to localPath but not opened as a bundle (isLoad false). The md5 is the
                // query, so new content always has a new URL.
                yield return StartCoroutine(NetDownloadAssetbundle(ServerUrl(info.name, info.md5), fileInfo, null, false, true, false, m_updateStateMVo));
                // fileInfo is new for each file, so bytes is non-null only if this download
                // succeeded. A failed file keeps its old md5 key and counts as changed again on
                // the next check.
                if (fileInfo.bytes != null)
                {
                    SaveFileKey(info);
                    m_updateStateMVo.m_currentUpdateCount++;
                    m_updateStateMVo.m_currentUpdateSize += info.size;
                }
                // Clears the per-file byte count before the next file starts.
                m_updateStateMVo.m_currentBytesDownloaded = 0;
            }

            // If any file failed, the old local version and list stay in place and the next check
            // retries. Files that did succeed already have md5 keys, so they are not downloaded
            // again.
            if (m_updateStateMVo.m_currentUpdateCount == changed.Count)
            {
                CreateFile(ResourcePath.GetDecompressPath(versionFileName), serverVersion.bytes);
                CreateFile(ResourcePath.GetDecompressPath(assetListFileName), serverList.bytes);
                m_currentVersion = m_serverVersion;
                AssetListManager.SetAssetListLoadDone();
            }
            serverVersion.Unload(true);
            serverList.Unload(true);
            yield return Finish(callback);
        }

        /// <summary>
        /// UpdateEnd, the callback, and a frame later End, which closes this check's update screen.
        /// </summary>
        private IEnumerator Finish(UpdateFinishCallback callback)
        {
            // Captured before the callback runs, so End is written to this check's state even if
            // OnStart replaces m_updateStateMVo in the meantime.
            UpdateStateMVo state = m_updateStateMVo;
            state.m_updateState = UpdateState.UpdateEnd;
            if (callback != null)
            {
                callback();
            }
            // End is set one frame after UpdateEnd and the callback.
            yield return null;
            state.m_updateState = UpdateState.End;
        }

        private static string ServerUrl(string name, string query)
        {
            // Builds serverPath + name + "?" + query, for example "version.assetbundle?<md5>"
            // appended to the root URL.
            return string.Format("{0}{1}?{2}", ResourcePath.serverPath, name, query);
        }

        /// <summary>
        /// The md5 of the copy this client has: the downloaded one, else the packaged one.
        /// </summary>
        private static string LocalMd5(string name)
        {
            // PlayerPrefs.GetString returns "" for a missing key. In that case the md5 from the
            // local asset list is used, or "" if the file is not listed.
            string md5 = PlayerPrefs.GetString(name + __md5__);
            UpdateFileInfo info;
            if (string.IsNullOrEmpty(md5) && AssetListManager.localFilesDic.TryGetValue(name, out info))
            {
                md5 = info.md5;
            }
            return md5;
        }

        private static void SaveFileKey(UpdateFileInfo info)
        {
            // Written in the same colon layout that UpdateFileInfo parses.
            PlayerPrefs.SetString(info.name + __fileInfo__, string.Format("{0}:{1}:{2}:{3}:{4}:{5}", info.name, info.md5, info.size, info.type, info.updateFlag, info.sortId));
            PlayerPrefs.SetString(info.name + __md5__, info.md5);
        }

        private static string ReadText(AssetBundleFileInfo fileInfo)
        {
            // Gives "" when obj is null or is not a TextAsset, for example when the bundle failed
            // to load.
            TextAsset text = fileInfo.obj as TextAsset;
            return text != null ? text.text : string.Empty;
        }

        private static VersionInfo ReadVersion(AssetBundleFileInfo fileInfo)
        {
            VersionInfo versionInfo = new VersionInfo();
            string[] splits = ReadText(fileInfo).Split(new string[] { "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);
            // Needs exactly two non-empty lines. The number after each line's first colon is used,
            // so "apk:3" and "asset:12" give 3.12. Any other line count leaves 0.0.
            if (splits.Length == 2)
            {
                versionInfo.apkVersion = int.Parse(splits[0].Split(':')[1]);
                versionInfo.assetVersion = int.Parse(splits[1].Split(':')[1]);
            }
            // ReadVersion unloads the bundle itself, so callers do not unload it.
            fileInfo.Unload(true);
            return versionInfo;
        }

        /// <summary>
        /// Reads the init URL (first line of StreamingAssets/initurl.txt) and keeps its JSON reply
        /// in initJsonString and jsonData.
        /// </summary>
        public void RequestHttpGameData(Action callback)
        {
            StartCoroutine(RequestGameData(callback));
        }

        private IEnumerator RequestGameData(Action callback)
        {
            WWW www = new WWW(ResourcePath.GetStreamUrl(ResourcePath.GetHashFileName("initurl") + ".txt"));
            yield return www;
            if (string.IsNullOrEmpty(www.error))
            {
                // Takes the first non-empty line, trimmed, as the URL.
                string url = www.text.Split(new string[] { "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries)[0].Trim();
                yield return StartCoroutine(HttpGet(url, (text) =>
                {
                    // HttpGet gives null on failure, so jsonData and initJsonString keep their
                    // earlier values.
                    if (!string.IsNullOrEmpty(text))
                    {
                        initJsonString = text;
                        jsonData = JsonMapper.ToObject(text);
                    }
                }));
            }
            // The callback runs whether the read succeeded or failed.
            if (callback != null)
            {
                callback();
            }
        }

        public void LoadOrDownload(AssetBundleFileInfo fileInfo, Action<AssetBundleFileInfo> callback, bool isImmediate, bool isDownload = false)
        {
            StartCoroutine(StartLoadOrDownload(fileInfo, callback, isImmediate, isDownload));
        }

        /// <summary>
        /// Loads the downloaded copy, else the packaged one, else (isDownload, or a server file)
        /// downloads it to localPath. isImmediate also loads the main asset into obj.
        /// </summary>
        public IEnumerator StartLoadOrDownload(AssetBundleFileInfo fileInfo, Action<AssetBundleFileInfo> callback, bool isImmediate, bool isDownload)
        {
            // Files that are not server files try localPath first, then StreamingAssets
            // (GetAssetsPath), without saving.
            if (!fileInfo.isServer)
            {
                yield return StartCoroutine(Download(ResourcePath.GetAssetsPath(fileInfo.path), fileInfo, null, isImmediate, false, true));
            }
            // The server is used only when nothing could be opened and the caller allowed it, or
            // straight away for server files.
            if (fileInfo.bundle == null && (isDownload || fileInfo.isServer))
            {
                string name = fileInfo.path + ResourcePath.bundleExtension;
                UpdateFileInfo info;
                bool listed = AssetListManager.serverFilesDic.TryGetValue(name, out info);
                // A listed file uses its md5 as the query, matching CheckUpdate. An unlisted one
                // uses the current ticks, so every request has a unique URL. isSave writes the
                // download to localPath.
                yield return StartCoroutine(Download(ServerUrl(name, listed ? info.md5 : DateTime.UtcNow.Ticks.ToString()), fileInfo, null, isImmediate, true, true));
                // The md5 key is recorded only when the bundle opened, so LocalMd5 reflects this
                // copy on the next check.
                if (listed && fileInfo.bundle != null)
                {
                    SaveFileKey(info);
                }
            }
            if (callback != null)
            {
                callback(fileInfo);
            }
        }

        public IEnumerator Download(string url, AssetBundleFileInfo fileInfo, Action<AssetBundleFileInfo> callback, bool isImmediate, bool isSave, bool isLoad)
        {
            // Same as NetDownloadAssetbundle, with no progress object.
            return NetDownloadAssetbundle(url, fileInfo, callback, isImmediate, isSave, isLoad, null);
        }

        /// <summary>
        /// Fetches url into fileInfo.bytes; isSave writes it to localPath, isLoad opens the bundle.
        /// </summary>
        public IEnumerator NetDownloadAssetbundle(string url, AssetBundleFileInfo fileInfo, Action<AssetBundleFileInfo> callback, bool isImmediate, bool isSave, bool isLoad, UpdateStateMVo updateStateMVo)
        {
            WWW www = new WWW(url);
            // Stored on fileInfo so callers can see the request while it runs.
            fileInfo.www = www;
            // Polled every frame so the progress object follows the download.
            while (!www.isDone)
            {
                if (updateStateMVo != null)
                {
                    updateStateMVo.m_currentDownloadPercentages = www.progress;
                }
                yield return null;
            }
            // On error only a warning is logged. bytes, bundle and obj keep whatever they held
            // before.
            if (!string.IsNullOrEmpty(www.error))
            {
                Debug.LogWarning(string.Format("---download failed---: {0} {1}", url, www.error));
            }
            else
            {
                fileInfo.bytes = www.bytes;
                if (updateStateMVo != null)
                {
                    updateStateMVo.m_currentDownloadPercentages = 1f;
                    updateStateMVo.m_currentBytesDownloaded = fileInfo.bytes.Length;
                }
                if (isSave)
                {
                    CreateFile(ResourcePath.GetDecompressPath(fileInfo.path), fileInfo.bytes);
                }
                if (isLoad)
                {
                    fileInfo.bundle = www.assetBundle;
                    if (PickABTool.instance != null && PickABTool.instance.isPickUpAB)
                    {
                        PickABTool.instance.AddABRecord(fileInfo.path);
                    }
                    // mainAsset is read only for immediate loads. Otherwise obj stays as it was.
                    if (isImmediate && fileInfo.bundle != null)
                    {
                        fileInfo.obj = fileInfo.bundle.mainAsset;
                    }
                }
            }
            www.Dispose();
            // The callback runs on failure too, so callers must check bytes or bundle.
            if (callback != null)
            {
                callback(fileInfo);
            }
        }

        public IEnumerator HttpGet(string url, Action<string> callback)
        {
            return HttpPost(url, null, callback);
        }

        /// <summary>
        /// The callback gets the reply text, or null when the request failed.
        /// </summary>
        public IEnumerator HttpPost(string url, WWWForm form, Action<string> callback)
        {
            // A null form makes WWW send a GET. A non-null form sends a POST.
            WWW www = new WWW(url, form);
            yield return www;
            string text = string.IsNullOrEmpty(www.error) ? www.text : null;
            www.Dispose();
            if (callback != null)
            {
                callback(text);
            }
        }

        public string GetCurrentVersion()
        {
            // For example, "3.12".
            return m_currentVersion.ToString();
        }

        public VersionInfo GetServerVersion()
        {
            return m_serverVersion;
        }

        public VersionInfo GetSteamVersion()
        {
            return m_streamVersion;
        }

        public void LoadStreamAssetTexture(string name, Action<Texture> callback)
        {
            StartCoroutine(HttpTexture(ResourcePath.GetStreamUrl(name), callback));
        }

        private IEnumerator HttpTexture(string url, Action<Texture> callback)
        {
            WWW www = new WWW(url);
            yield return www;
            // Texture is null when the request failed.
            Texture texture = string.IsNullOrEmpty(www.error) ? www.texture : null;
            www.Dispose();
            if (callback != null)
            {
                callback(texture);
            }
        }

        public bool isPad()
        {
            // For example, 1080×1920 at 320 dpi gives about 2203 / 320 ≈ 6.9 inches, so not a pad.
            // A dpi of 0 gives infinity, so true.
            if (Application.platform == RuntimePlatform.Android)
            {
                // Screen diagonal in inches.
                return Mathf.Sqrt(Screen.width * Screen.width + Screen.height * Screen.height) / Screen.dpi >= 7.0f;
            }
            return false;
        }

        public bool isIphoneX()
        {
            // For example, 2436×1125 gives about 2.17. In portrait the ratio is below 1, so this
            // is only true while the screen is landscape.
            return Application.platform == RuntimePlatform.IPhonePlayer && (float)Screen.width / Screen.height > 2f;
        }

        public static void CreateFile(string path, byte[] bytes)
        {
            // Creates any missing folders. WriteAllBytes then replaces an existing file.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, bytes);
        }

        public static void DeleteAllFile(string path)
        {
            if (Directory.Exists(path))
            {
                // Deletes recursively. A missing folder is a no-op.
                Directory.Delete(path, true);
            }
        }

        /// <summary>
        /// .lzma layout: 5 property bytes, the 8-byte uncompressed size, then the data.
        /// </summary>
        public static void LZMACompressFile(string inFile, string outFile)
        {
            byte[] input = File.ReadAllBytes(inFile);
            MemoryStream data = new MemoryStream();
            byte[] properties;
            // Leaving the using block disposes the encoder and flushes the last compressed bytes
            // into data, which is why data is read only afterwards.
            using (LzmaStream lzma = new LzmaStream(new LzmaEncoderProperties(false), false, data))
            {
                properties = lzma.Properties;
                lzma.Write(input, 0, input.Length);
            }
            using (FileStream output = File.Create(outFile))
            {
                output.Write(properties, 0, 5);
                // BitConverter uses the machine's byte order, and LZMADecompressBytes reads the
                // size back the same way.
                output.Write(BitConverter.GetBytes((long)input.Length), 0, 8);
                byte[] packed = data.ToArray();
                output.Write(packed, 0, packed.Length);
            }
        }

        public static void LZMADecompressFile(string inFile, string outFile)
        {
            // Both the packed and unpacked files are held entirely in memory.
            File.WriteAllBytes(outFile, LZMADecompressBytes(File.ReadAllBytes(inFile)));
        }

        public static byte[] LZMADecompressBytes(byte[] bytes)
        {
            byte[] properties = new byte[5];
            Array.Copy(bytes, properties, 5);
            long size = BitConverter.ToInt64(bytes, 5);
            Decoder decoder = new Decoder();
            decoder.SetDecoderProperties(properties);
            MemoryStream output = new MemoryStream();
            // Compressed data starts at offset 13 (5 property bytes + 8 size bytes). The stored
            // size tells the decoder how many bytes to produce.
            decoder.Code(new MemoryStream(bytes, 13, bytes.Length - 13), output, bytes.Length - 13, size, null);
            return output.ToArray();
        }
    }
}
