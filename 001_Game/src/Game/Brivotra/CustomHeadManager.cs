/*
 * Loads, caches and uploads custom avatar images per role id and draws them on UITexture widgets.
 * A request without an image name asks CustomHeadProxy for the name, and the reply comes back
 * through the named GetCustomHead. Named requests join a small or a large FIFO queue, and each
 * queue works only on its head item until the load callback removes it and starts the next. Images
 * are read from persistentDataPath when PlayerPrefs records the same name for that role; otherwise
 * they are downloaded, saved as a large file, cut to a small copy and recorded. Uploads post a
 * signed form and report the result through one held callback.
 */
using Resource;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LitJson;
using System;
using System.IO;
using PureMVC.Patterns;
using LuaInterface;


namespace Game.Brivotra
{
    public class CustomHeadManager
    {
        /// <summary>
        /// Created by Instance on first access and reused after that, so all callers share the same
        /// caches, queues and pending callbacks.
        /// </summary>
        private static CustomHeadManager m_instance = null;

        public static CustomHeadManager Instance
        {
            get
            {
                if (m_instance == null)
                { 
                    m_instance = new CustomHeadManager();
                }
                return m_instance;
            }
        }

        /// <summary>
        /// One queued named request: the role, the image name to show and the widget that receives
        /// the texture.
        /// </summary>
        class CustomHeadData
        {
            public int roldId;
            public string imageName;
            public UITexture tex;
        }

        /// <summary>
        /// Pending upload result callback. Only one is held, so a second upload started before the
        /// response arrives replaces the first caller's callback.
        /// </summary>
        private Action<bool> m_callBack = null;
        /// <summary>
        /// Pending callback for UpdateCustomHeadLua. OnPhotoBack calls it once and then clears it.
        /// </summary>
        private Action<bool, Texture2D> m_updateTexCall = null;

        private const string uploadinnerUrl = @"http://192.168.30.220/mycs/API2/?s=game/uppic/send";
        private const string uploadouterUrl = @"http://upload.example/API2/?s=game/uppic/send";

        private const string downloadinerUrl = @"http://192.168.30.220/photo/";
        private const string downloadouterUrl = @"http://203.0.113.10:8090/";

        /// <summary>
        /// Decoded textures per role id, one map for each size. The name maps beside them let
        /// LoadNext*CustomHead drop a texture when the requested image name differs.
        /// </summary>
        private Dictionary<int, Texture> m_role_small_tex_cache_dic = new Dictionary<int, Texture>();
        private Dictionary<int, Texture> m_role_big_tex_cache_dic = new Dictionary<int, Texture>();
        /// <summary>
        /// The image name behind each cached texture. It is compared with the requested name before
        /// a cache hit is used.
        /// </summary>
        private Dictionary<int, string> m_role_small_tex_name_cache_dic = new Dictionary<int, string>();
        private Dictionary<int, string> m_role_big_tex_name_cache_dic = new Dictionary<int, string>();

        /// <summary>
        /// FIFO queues of named requests. Index 0 is the item being loaded, and the load callbacks
        /// read and remove that head instead of carrying the request with them.
        /// </summary>
        private List<CustomHeadData> m_small_load_list = new List<CustomHeadData>();
        private List<CustomHeadData> m_big_load_list = new List<CustomHeadData>();

        /// <summary>
        /// Folders under Application.persistentDataPath. Both hold a file with the same image name,
        /// e.g. customimage/big/a.jpg and customimage/small/a.jpg.
        /// </summary>
        private const string BigImageDir = "customimage/big";
        private const string SmallImageDir = "customimage/small";

        /// <summary>
        /// True while the head of the matching queue is being fetched. This keeps one load per size
        /// in flight, so the callback's index 0 is still the request it belongs to.
        /// </summary>
        private bool isSamllLoading = false;
        private bool isBigLoading = false;

        /// <summary>
        /// Drops both in-memory caches and their name records. Files on disk and PlayerPrefs
        /// entries stay, so later requests reload from disk.
        /// </summary>
        public void ClearTexCache()
        {
            ClearSmallTexCache();
            ClearBigTexCache();
        }

        public void ClearSmallTexCache()
        {
            m_role_small_tex_cache_dic.Clear();
            m_role_small_tex_name_cache_dic.Clear();
        }

        public void ClearBigTexCache() 
        {
            m_role_big_tex_cache_dic.Clear();
            m_role_big_tex_name_cache_dic.Clear();
        }

        //------------------------------Lua接口-----------------------------------
        //上传头像
        public void UploadCustomHeadLua(Texture2D tex, string dataJson, Action<bool> callBack)
        {
            // With the SDK, the bytes come from image_temp.jpg under persistentDataPath and tex is
            // ignored. Otherwise tex is encoded as JPEG; a null tex leaves the buffer null, so
            // UploadCustomHead reports failure through callBack(false).
            if (UpdateManager.isUseSDK == true)
            {
                byte[] imageData = FileTools.LoadFile(Application.persistentDataPath + "/image_temp.jpg");
                UploadCustomHead(imageData, dataJson, callBack);
            }
            else
            {
                byte[] imageBuffer = null;
                if (null != tex)
                {
                    imageBuffer = tex.EncodeToJPG();
                }
                UploadCustomHead(imageBuffer, dataJson, callBack);
            }
        }

        //更新头像信息
        public void UpdateCustomHeadLua(Action<bool, Texture2D> callBack)
        {
            // Stored before GetFile so that OnPhotoBack can reach it. The file path comes from the
            // PhoneTools proxy's TakePhotoPath entry.
            m_updateTexCall = callBack;
            PhoneToolsProxy proxy = Facade.Instance.RetrieveProxy("PhoneTools") as PhoneToolsProxy;
            string path = proxy.data.Get<string>("TakePhotoPath");
            PhoneTools.Instance.GetFile(path, OnPhotoBack);
        }
        private void OnPhotoBack(WWW www)
        {
            if (string.IsNullOrEmpty(www.error) == false)
            {
                Debugger.LogError("Cannot Get Image,error msg: " + www.error);
                if (m_updateTexCall != null)
                {
                    m_updateTexCall(false, null);
                }
            }
            else
            {
                if (m_updateTexCall != null)
                {
                    m_updateTexCall(true, www.texture);
                }
            }
            www.Dispose();
            m_updateTexCall = null;
        }

        private void UploadCustomHead(byte[] image, string dataJson, Action<bool> callBack)
        {
            // A null or empty image fails at once through callBack(false), before m_callBack is
            // set and before any request goes out.
            if (image == null || image.Length == 0)
            {
                Debugger.Log("Update Image failed: image is null");
                callBack(false);
                return;
            }
            m_callBack = callBack;
            // The fields below (request_url, accname, server, player_lv, player_id, nickname) are
            // all read from this parsed object.
            JsonData jsonData = JsonMapper.ToObject(dataJson);
            string request_url = Tools.GetJsonData(jsonData, "request_url", string.Empty);
            string accname = Tools.GetJsonData(jsonData, "accname", string.Empty);
            string server= Tools.GetJsonData(jsonData, "server", string.Empty);
            // An empty server is rejected only when the SDK is in use. Otherwise the form is sent
            // with an empty server field.
            if (string.IsNullOrEmpty(server) == true && UpdateManager.isUseSDK == true)
            {
                Debugger.Log("Update Image failed: server is null");
                callBack(false);
                return;
            }
            // player_lv and player_id go through int.Parse, so their text must be an integer; "0"
            // is the fallback passed to Tools.GetJsonData.
            int player_lv = int.Parse(Tools.GetJsonData(jsonData, "player_lv", "0"));
            int player_id = int.Parse(Tools.GetJsonData(jsonData, "player_id", "0"));
            string nickname = Tools.GetJsonData(jsonData, "nickname", string.Empty);
            int curTime = ServerTimeTools.GetServerTime();
            string channel = ClientConfig.strChannelFlag;
            string key = @"&key=YOUR_SIGN_KEY";
            // The sign is Tools.GetMD5 over channel, server, time and the key suffix, joined in
            // that order with no separators. The same channel, server and time values are also
            // sent as form fields beside it.
            string sign = Tools.GetMD5(string.Format(@"{0}{1}{2}{3}", channel, server, curTime, key));
            WWWForm form = new WWWForm();
            form.AddField(@"channel", channel);
            form.AddField(@"server", server);
            form.AddField(@"player_id", player_id);
            form.AddField(@"player_lv", player_lv);
            form.AddField(@"nickname", nickname);
            form.AddField(@"account", accname);
            form.AddField(@"time", curTime);
            form.AddField(@"sign", sign);
            // The image is sent as a multipart file part named image with a JPEG content type,
            // even when the bytes were read from a file.
            form.AddBinaryData(@"image", image, @"image.jpg", @"image/jpeg");
            MSG.Instance.Show("Uploading picture");
            HttpMgr.PostWithFile(request_url, form, OnUploadCallBack);
        }

        private void OnUploadCallBack(string text)
        {
            // Only a code of 200 counts as success. Any other code, or text that fails to parse or
            // whose code is not an int, reports false. m_callBack is cleared on every path, so a
            // later response cannot call it again.
            JsonData jsonData = null;
            try
            {
                jsonData = JsonMapper.ToObject(text);
                // E.g. {"code":200} reports true; a reply carrying code 404 logs that code and
                // reports false.
                int code = int.Parse(Tools.GetJsonData(jsonData, "code", "0"));
                if (code == 200)
                {
                    if (m_callBack != null)
                    {
                        m_callBack(true);
                    }
                }else {
                    Debugger.Log(string.Format("Update image failed: error code = {0}", code));
                    if (m_callBack != null)
                    {
                        m_callBack(false);
                    }
                }
                m_callBack = null;
            }
            catch (System.Exception e)
            {
                Debugger.LogError(string.Format("Update image failed: execption = {0}", e.StackTrace));
                if (m_callBack != null)
                {
                    m_callBack(false);
                }
                m_callBack = null;
            }
        }

        public void Clear()
        {
            m_small_load_list.Clear();
            m_big_load_list.Clear();
            m_role_small_tex_cache_dic.Clear();
            m_role_big_tex_cache_dic.Clear();
        }

        /// <summary>
        /// Entry without an image name. It dispatches on isBig to the small or the large path.
        /// </summary>
        [NoToLuaAttribute]
        public void GetCustomHead(int roleId, UITexture roleTex, int sex = -1, int career = -1, bool isBig = false)
        {
            if (!isBig)
            {
                GetCustomHeadSmall(roleId, roleTex, sex, career);
            }
            else
            {
                GetCustomHeadBig(roleId, roleTex, sex, career);
            }
        }
        /// <summary>
        /// Entry with a known image name, e.g. from the 13068 reply. It dispatches on isBig to the
        /// queued small or large load.
        /// </summary>
        [NoToLuaAttribute]
        public void GetCustomHead(int roleId, string imageName, UITexture roleTex, int sex=-1, int career=-1, bool isBig = false)
        {
            if (!isBig)
            {
                GetCustomHeadSmall(roleId, imageName, roleTex,sex,career);
            }
            else
            {
                GetCustomHeadBig(roleId, imageName, roleTex,sex,career);
            }
        }

        #region 小图
        //小图
        private void GetCustomHeadSmall(int roleId, UITexture roleTex, int sex=-1, int career=-1)
        {
            // The placeholder needs both sex and career. With the -1 defaults, the widget keeps
            // its current texture until the image arrives.
            if (sex != -1 && career != -1)
            {
                IconModelPool.Instance.GetIconTexture(3, IconModelPool.Instance.GetRoleDefaultHead(career, sex), roleTex, null, null);
            }

            // A cache miss asks the server for the role's current image name. sex and career are
            // not forwarded, so the reply handler later calls the name overload with -1 for both.
            // A hit is used without a name check, because this overload has no name to compare.
            if (!m_role_small_tex_cache_dic.ContainsKey(roleId))
            {
                CustomHeadProxy customHeadProxy = Facade.Instance.RetrieveProxy(@"CustomHead") as CustomHeadProxy;
                customHeadProxy.Send13068(roleId, roleTex,false);
            }
            else 
            {
                roleTex.mainTexture = m_role_small_tex_cache_dic[roleId];
            }
        }

        private void GetCustomHeadSmall(int roleId, string imageName, UITexture tex, int sex = -1, int career = -1)
        {
            // Empty names, and names that would resolve outside either image folder, are rejected
            // before anything touches the disk. Only the placeholder is applied, and only when sex
            // and career are set.
            if (string.IsNullOrEmpty(imageName) || !IsValidImageName(imageName))
            {
                if (sex != -1 && career != -1)
                {
                    IconModelPool.Instance.GetIconTexture(3, IconModelPool.Instance.GetRoleDefaultHead(career, sex), tex, null, null);
                }
                return;
            }
            
            // Queued even when the same role and name are already waiting. Once the first one has
            // loaded and cached, later duplicates become cache hits in LoadNextSmallCustomHead.
            CustomHeadData data = new CustomHeadData();
            data.roldId = roleId;
            data.imageName = imageName;
            data.tex = tex;
            m_small_load_list.Add(data);
            LoadNextSmallCustomHead();
        }

        //加载小图
        private void LoadNextSmallCustomHead()
        {
            // Only one small load is in flight at a time. A call while busy returns at once, and
            // the queued item waits until the running callback calls this again.
            if (isSamllLoading)
            {
                return;
            }

            if (m_small_load_list.Count > 0)
            {
                isSamllLoading = true;
                CustomHeadData data = m_small_load_list[0] as CustomHeadData;
                string imageName = data.imageName;
                int roleId = data.roldId;
                // A texture cached under a different image name is stale, so both the texture and
                // its name are evicted and the fetch below runs. E.g. cached a.jpg with requested
                // b.jpg reloads, while a request for the same a.jpg is a hit.
                if (m_role_small_tex_name_cache_dic.ContainsKey(roleId) && m_role_small_tex_name_cache_dic[roleId] != imageName)
                {
                    if (m_role_small_tex_cache_dic.ContainsKey(roleId))
                    {
                        m_role_small_tex_cache_dic.Remove(roleId);
                    }
                    m_role_small_tex_name_cache_dic.Remove(roleId);
                }
                // A cache hit finishes synchronously: the head is applied and removed, the flag is
                // cleared, and the next item is taken by recursion, one level per consecutive hit.
                if (m_role_small_tex_cache_dic.ContainsKey(roleId))
                {
                    data.tex.mainTexture = m_role_small_tex_cache_dic[roleId];
                    m_small_load_list.RemoveAt(0);
                    isSamllLoading = false;
                    LoadNextSmallCustomHead();
                }
                else 
                {
                    // A miss goes through GetSmallCustomHeadInside, which may return a small file,
                    // a large file or a download. OnDownloadCustomImageBack then loads the small
                    // file itself.
                    GetSmallCustomHeadInside(roleId, imageName, OnDownloadCustomImageBack);
                }
            }
        }

        /// <summary>
        /// Whatever the fetch returned is disposed unused. The small copy is then read from disk
        /// under the head item's name. If that file is missing or the queue is empty, the load
        /// finishes with null.
        /// </summary>
        private void OnDownloadCustomImageBack(WWW www) 
        {
            if (null != www) 
            {
                www.Dispose();
            }
            
            if (m_small_load_list.Count > 0)
            {
                CustomHeadData data = m_small_load_list[0] as CustomHeadData;
                string smallImagePath = string.Format("/{0}/{1}", SmallImageDir, data.imageName);
                if (FileTools.isFileExists(Application.persistentDataPath + smallImagePath) == true)
                {
                    PhoneTools.Instance.GetFile(smallImagePath,OnLoadSmallCustomImageBack);
                }
                else {
                    OnLoadSmallCustomImageBack(null);
                }
            }
            else 
            {
                OnLoadSmallCustomImageBack(null);
            }
        }

        /// <summary>
        /// Completes the head small request by removing it. With a non-null texture, it applies the
        /// texture and stores it with its name in the caches, overwriting older entries. A null
        /// result caches nothing, so the next request for that role tries again. Finally the WWW is
        /// disposed, the flag is cleared and the next queued item starts.
        /// </summary>
        private void OnLoadSmallCustomImageBack(WWW www)
        {
            if (m_small_load_list.Count > 0)
            {
                CustomHeadData data = m_small_load_list[0] as CustomHeadData;
                m_small_load_list.RemoveAt(0);
                Texture2D texture = null != www ? www.texture : null;
                if(null != texture)
                {
                    data.tex.mainTexture = texture;
                    if (!m_role_small_tex_cache_dic.ContainsKey(data.roldId))
                    {
                        m_role_small_tex_cache_dic.Add(data.roldId, texture);
                    }
                    else
                    {
                        m_role_small_tex_cache_dic[data.roldId] = texture;
                    }
                    if (!m_role_small_tex_name_cache_dic.ContainsKey(data.roldId))
                    {
                        m_role_small_tex_name_cache_dic.Add(data.roldId, data.imageName);
                    }
                    else 
                    {
                        m_role_small_tex_name_cache_dic[data.roldId] = data.imageName;
                    }
                }
            }
            if (null != www)
            {
                www.Dispose();
            }
            isSamllLoading = false;
            LoadNextSmallCustomHead();
        }
        #endregion

        #region 大图
        //大图
        private void GetCustomHeadBig(int roleId, UITexture roleTex, int sex=-1, int career=-1)
        {
            // Same as the small path, but against the large cache and with isBig true in the
            // server request.
            if (sex != -1 && career != -1)
            {
                IconModelPool.Instance.GetIconTexture(3, IconModelPool.Instance.GetRoleDefaultHead(career, sex), roleTex, null, null);
            }

            if (!m_role_big_tex_cache_dic.ContainsKey(roleId))
            {
                CustomHeadProxy customHeadProxy = Facade.Instance.RetrieveProxy(@"CustomHead") as CustomHeadProxy;
                customHeadProxy.Send13068(roleId, roleTex,true);
            }
            else
            {
                roleTex.mainTexture = m_role_big_tex_cache_dic[roleId];
            }
        }

        private void GetCustomHeadBig(int roleId, string imageName, UITexture tex, int sex = -1, int career = -1)
        {
            // Same name check as the small path. From here on the large cache and queue are used.
            if (string.IsNullOrEmpty(imageName) || !IsValidImageName(imageName))
            {
                if (sex != -1 && career != -1)
                {
                    IconModelPool.Instance.GetIconTexture(3, IconModelPool.Instance.GetRoleDefaultHead(career, sex), tex, null, null);
                }
                return;
            }

            CustomHeadData data = new CustomHeadData();
            data.roldId = roleId;
            data.imageName = imageName;
            data.tex = tex;
            m_big_load_list.Add(data);
            LoadNextBigCustomHead();
        }

        //加载大图
        private void LoadNextBigCustomHead()
        {
            // One large load at a time, as for the small queue.
            if (isBigLoading)
            {
                return;
            }

            if (m_big_load_list.Count > 0) 
            {
                isBigLoading = true;
                CustomHeadData data = m_big_load_list[0] as CustomHeadData;
                string imageName = data.imageName;
                int roleId = data.roldId;
                // Evicts a large texture cached under another name, as in LoadNextSmallCustomHead.
                if (m_role_big_tex_name_cache_dic.ContainsKey(roleId) && m_role_big_tex_name_cache_dic[roleId] != imageName)
                {
                    if (m_role_big_tex_cache_dic.ContainsKey(roleId))
                    {
                        m_role_big_tex_cache_dic.Remove(roleId);
                    }
                    m_role_big_tex_name_cache_dic.Remove(roleId);
                }
                if (m_role_big_tex_cache_dic.ContainsKey(roleId))
                {
                    data.tex.mainTexture = m_role_big_tex_cache_dic[roleId];
                    m_big_load_list.RemoveAt(0);
                    isBigLoading = false;
                    LoadNextBigCustomHead();
                }
                else
                {
                    // Unlike the small path, the result goes straight to OnLoadBigCustomImageBack,
                    // which applies the large file or download as it is.
                    GetBigCustomHeadInside(roleId, imageName, OnLoadBigCustomImageBack);
                }
            }
        }

        /// <summary>
        /// Mirrors OnLoadSmallCustomImageBack, working on the large queue and caches.
        /// </summary>
        private void OnLoadBigCustomImageBack(WWW www) 
        {
            if (m_big_load_list.Count > 0)
            {
                CustomHeadData data = m_big_load_list[0] as CustomHeadData;
                m_big_load_list.RemoveAt(0);
                Texture2D texture = null != www ? www.texture : null;
                if (null != texture)
                {
                    data.tex.mainTexture = texture;
                    if (!m_role_big_tex_cache_dic.ContainsKey(data.roldId))
                    {
                        m_role_big_tex_cache_dic.Add(data.roldId, texture);
                    }
                    else
                    {
                        m_role_big_tex_cache_dic[data.roldId] = texture;
                    }

                    if (!m_role_big_tex_name_cache_dic.ContainsKey(data.roldId))
                    {
                        m_role_big_tex_name_cache_dic.Add(data.roldId, data.imageName);
                    }
                    else
                    {
                        m_role_big_tex_name_cache_dic[data.roldId] = data.imageName;
                    }
                }
            }
            if (null != www)
            {
                www.Dispose();
            }
            isBigLoading = false;
            LoadNextBigCustomHead();
        }
        #endregion

        /// <summary>
        /// Called only when the small cache misses. If PlayerPrefs holds the same name for the
        /// role, it reads the small file if present, else cuts one from the large file if that
        /// exists, else fetches the large image. If the recorded name differs, the old name's files
        /// are removed and the image is fetched again.
        /// </summary>
        private void GetSmallCustomHeadInside(int roleId, string imageName, Action<WWW> callBack) 
        {
            if (CheckPlayerImageInfo(roleId, imageName) == true)
            {
                string imageBigPath = string.Format("/{0}/{1}", BigImageDir, imageName);
                string imageSmallPath = string.Format("/{0}/{1}", SmallImageDir, imageName);
                if (FileTools.isFileExists(Application.persistentDataPath + imageSmallPath) == true)
                {
                    PhoneTools.Instance.GetFile(imageSmallPath, callBack);
                }
                else if (FileTools.isFileExists(Application.persistentDataPath + imageBigPath) == true) 
                {
                    // The existence check after CutSmallCustomImage decides between loading the
                    // new small file and ending with null.
                    PhoneTools.Instance.CutSmallCustomImage(Application.persistentDataPath + imageBigPath, 
                                                            Application.persistentDataPath + imageSmallPath);
                    if (FileTools.isFileExists(Application.persistentDataPath + imageSmallPath) == true)
                    {
                        PhoneTools.Instance.GetFile(imageSmallPath, callBack);
                    }
                    else 
                    {
                        callBack(null); 
                    }
                }
                else 
                {
                    // The name is recorded but neither file exists. GetBigCustomHeadInside sees
                    // the same match, finds no large file and downloads.
                    GetBigCustomHeadInside(roleId, imageName, callBack);
                }
            }
            else 
            {
                // The old name's files are deleted only if it resolves inside both folders. The
                // record is cleared whenever it was non-empty.
                string oldImageName = GetPlayerImageInfo(roleId);
                if (string.IsNullOrEmpty(oldImageName) == false)
                {
                    if (IsValidImageName(oldImageName))
                    {
                        string smallImagePath = string.Format("/{0}/{1}", SmallImageDir, oldImageName);
                        FileTools.deleteFile(Application.persistentDataPath + smallImagePath);
                        string bigImagePath = string.Format("/{0}/{1}", BigImageDir, oldImageName);
                        FileTools.deleteFile(Application.persistentDataPath + bigImagePath);
                    }
                    SetPlayerImageInfo(roleId, string.Empty);
                }
                // With the record now empty, GetBigCustomHeadInside takes its own mismatch branch,
                // finds no old name and downloads.
                GetBigCustomHeadInside(roleId, imageName, callBack);
            }
        }

        private void GetBigCustomHeadInside(int roleId, string imageName, Action<WWW> callBack)
        {
            // Under the SDK, the base URL is the IMAGE entry of UpdateManager.jsonData["data"];
            // otherwise it is the constant. The image name is appended directly, so the base must
            // end with a separator, e.g. a base ending in / plus a.jpg.
            string url = string.Empty;
            if (UpdateManager.isUseSDK == true)
            {
                url = Tools.GetJsonData(UpdateManager.jsonData["data"], "IMAGE", string.Empty);
            }
            else 
            {
                url = downloadinerUrl;
            }
            // With a matching record, the large file is read locally if it is on disk; if the file
            // is gone, it is downloaded again.
            if (CheckPlayerImageInfo(roleId, imageName) == true)
            {
                string imageBigPath = string.Format("/{0}/{1}", BigImageDir, imageName);
                if (FileTools.isFileExists(Application.persistentDataPath + imageBigPath) == true)
                {
                    PhoneTools.Instance.GetFile(imageBigPath, callBack);
                }
                else 
                {
                    url += imageName;
                    ResourceManager.Instance.StartCoroutine(DownLoadImage(url, roleId, imageName, callBack));
                }
            }
            else 
            {
                // Same cleanup as in GetSmallCustomHeadInside before downloading: remove the files
                // of a differently recorded name when that name is valid, then clear the record.
                string oldImageName = GetPlayerImageInfo(roleId);
                if (string.IsNullOrEmpty(oldImageName) == false)
                {
                    if (IsValidImageName(oldImageName))
                    {
                        string smallImagePath = string.Format("/{0}/{1}", SmallImageDir, oldImageName);
                        FileTools.deleteFile(Application.persistentDataPath + smallImagePath);
                        string bigImagePath = string.Format("/{0}/{1}", BigImageDir, oldImageName);
                        FileTools.deleteFile(Application.persistentDataPath + bigImagePath);
                    }
                    SetPlayerImageInfo(roleId, string.Empty);
                }

                url += imageName;
                ResourceManager.Instance.StartCoroutine(DownLoadImage(url, roleId, imageName, callBack));
            }
        }

        /// <summary>
        /// Started on ResourceManager.Instance because this class has no MonoBehaviour base. On
        /// success, the bytes are saved as the large file and a small copy is cut beside it. Only
        /// then is the name recorded in PlayerPrefs, so a recorded name means the download
        /// completed. The WWW goes to the callback, which disposes it.
        /// </summary>
        private IEnumerator DownLoadImage(string url, int roleId, string imageName, Action<WWW> callBack) 
        {
            WWW www = new WWW(url);
            yield return www;
            if (string.IsNullOrEmpty(www.error) == true)
            {
                string imageBigPath = string.Format("/{0}/{1}", BigImageDir, imageName);
                string imageBigFullPath = Application.persistentDataPath+ imageBigPath;
                string imageSmallPath = string.Format("/{0}/{1}", SmallImageDir, imageName);
                string imageSmallFullPath = Application.persistentDataPath+imageSmallPath;
                FileTools.saveFile(imageBigFullPath, www.bytes);
                PhoneTools.Instance.CutSmallCustomImage(imageBigFullPath, imageSmallFullPath);
                SetPlayerImageInfo(roleId, imageName);
                if (callBack != null)
                {
                    callBack(www);
                }
            }
            else 
            {
                // On failure, a message is shown and the callback receives null. The queue then
                // moves on with the widget unchanged.
                MSG.Instance.Show(@"Default avatar download error");
                Debugger.LogError("Cannot Download Image,error msg: " + www.error);
                callBack(null);
            }
            yield return 0;
        }

        /// <summary>
        /// A name passes only if it resolves strictly inside both folders. E.g. a.jpg resolves
        /// under both small and big and passes. ../big/a.jpg leaves small and fails. A rooted path
        /// replaces the base in Path.Combine and fails.
        /// </summary>
        private static bool IsValidImageName(string imageName)
        {
            return IsInsideImageDir(SmallImageDir, imageName) && IsInsideImageDir(BigImageDir, imageName);
        }

        private static bool IsInsideImageDir(string dir, string imageName)
        {
            try
            {
                string baseDir = Path.GetFullPath(Path.Combine(Application.persistentDataPath, dir));
                string fullPath = Path.GetFullPath(Path.Combine(baseDir, imageName));
                // The trailing separator stops the folder itself, or a sibling folder sharing the
                // prefix such as small2, from matching. Path errors such as illegal characters
                // throw and count as invalid.
                return fullPath.StartsWith(baseDir + Path.DirectorySeparatorChar, StringComparison.Ordinal);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// PlayerPrefs keeps, per role, the name of the image last saved to disk, e.g. under
        /// player_42_custom_image for role 42. GetString returns an empty string for a missing key,
        /// so a role with no record never matches a non-empty name.
        /// </summary>
        private bool CheckPlayerImageInfo(int roleId, string imageName)
        {
            string key = "player_" + roleId + "_custom_image";
            string namePre = PlayerPrefs.GetString(key);
            return namePre.Equals(imageName);
        }

        /// <summary>
        /// Written after a successful download, and set to an empty string when a differing record
        /// is discarded.
        /// </summary>
        private void SetPlayerImageInfo(int roleId, string imageName)
        {
            string key = "player_" + roleId + "_custom_image";
            PlayerPrefs.SetString(key, imageName);
        }

        private string GetPlayerImageInfo(int roleId)
        {
            string key = "player_" + roleId + "_custom_image";
            string value = PlayerPrefs.GetString(key);
            return value;
        }
    }
}
