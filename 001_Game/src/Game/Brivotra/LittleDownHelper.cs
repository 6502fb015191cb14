/*
 * Downloads resource files whose local record is out of date, after startup, using a Unity
 * singleton that lives across scene loads. A coroutine fetches the server version and asset list
 * files, then builds a list of files whose server md5 differs from the md5 stored in PlayerPrefs,
 * sorts it by sortId and downloads the files one at a time. Each download runs on a worker thread
 * through HttpWebRequest callbacks, and the coroutine polls a shared finish flag each frame.
 * Finished files are recorded in PlayerPrefs and checked, and files that fail are retried in later
 * passes.
 */
using System;
using System.IO;
using System.Text;
using System.Net;
using System.Net.Security;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;
using Resource;

namespace Game.Brivotra
{
	/**自动下载类，用于将所有资源下载至本地**/
	public class LittleDownHelper : MonoBehaviour
	{
		/** 下载文件头文件名主体**/
		const string __fileInfo__ = "__fileInfo__";
		/// <summary>
		/// Suffixes added to a file name to form PlayerPrefs keys: for a file named a, the md5
		/// record is stored under a__md5__ and the resource type under a__restype__.
		/// </summary>
		const string __md5__ = "__md5__";
		const string __restype__ = "__restype__";
		/** 版本文件名设置**/
		const string versionFileName = "version";
		const string assetListFileName = "assetList";
		/** 数据缓冲区设置**/
		const int buffSize = 4096;
		/// <summary>
		/// One read buffer used for every chunk of the current download; each chunk is written to
		/// the file before the next BeginRead is issued into it.
		/// </summary>
		byte[] buff = new byte[buffSize];

		static LittleDownHelper _instance;
		/// <summary>
		/// Names of files that passed the check, in the order they passed; the ping overlay lists
		/// them page by page.
		/// </summary>
		List<string> m_downFinishList = new List<string> ();
		/// <summary>
		/// Optional callback that receives the download list before sizes are summed; the same list
		/// object is used afterwards, so any change it makes to the list takes effect.
		/// </summary>
		DownlistFilterFunc m_filterFunc;

		/// <summary>
		/// Seconds the coroutine waits after each file before starting the next.
		/// </summary>
		float m_corTime = 0.1f;
		/** 连接服务器超时时间，默认为600ms **/
		int m_requestTimeOut = 600;
		/** 读数据超时时间，默认为600ms **/
		int m_readWriteTimeOut = 600;

		//多线程同步使用
		bool threadHandleFinish;
		/// <summary>
		/// Result code set by the worker callbacks: 0 means the full listed size was received; -1
		/// means no request state, and is also the value reset before each file; -2 is a non-OK
		/// HTTP status; -3 means the byte count differs from the listed size; -4 is an exception,
		/// including one caused by a timeout abort. threadHandleFinish is set after the code, and
		/// the coroutine polls that flag each frame.
		/// </summary>
		int threadHandleRsult;

		//小包下载文件数
		int m_totalDownloadCount;
		//当前下载文件数
		int m_curDownloadCount;
		//待下载文件总大小
		int m_totalSize;
		//当前下载总大小
		int m_curSize;
		//下载资源的总大小
		int m_curAssetTotalSize;
		//下载资源当前大小
		int m_curAssetDownSize;

		/// <summary>
		/// Set only by CheckLaterUpdate, when the asset list update reported failure; the ping
		/// overlay shows download progress only while it is true.
		/// </summary>
		bool m_isLittleDown;
		bool m_isLittleDownFinish;
		/// <summary>
		/// Keeps StartLaterUpdate from running twice; cleared again when the version or asset list
		/// fetch fails, so a later call can retry.
		/// </summary>
		bool m_isStart;
		/// <summary>
		/// Makes CheckLaterUpdate do its work only on the first call.
		/// </summary>
		bool m_isCheck;
		/// <summary>
		/// Milliseconds the read callback sleeps after each chunk; 0 means no pause.
		/// </summary>
		int m_threadTime;

		/// <summary>
		/// Set by the worker thread when a download starts; the callbacks read the save path and
		/// expected size from it and re-arm read timeouts on the request.
		/// </summary>
		WebReqData curDownloadAsset;
		HttpWebRequest curWebReq;

		/// <summary>
		/// Creates a GameObject holding this component on first access; Awake then keeps it through
		/// scene loads.
		/// </summary>
		public static LittleDownHelper Instance {
			get {
				if (_instance == null) {
					_instance = new GameObject ("LittleDownHelper").AddComponent<LittleDownHelper> ();
				}
				return _instance;
			}
		}

		void Awake ()
		{
			DontDestroyOnLoad (this);
		}

		public void CheckLaterUpdate ()
		{
			if (m_isCheck) {
				return;
			}
			// The flag is set before the check, so a second call never re-evaluates the asset list
			// state.
			m_isCheck = true;

			//此种情况，游戏本身资源版本比较低，需要重新覆盖，导致服务器列表下载失败
			if (!Resource.AssetListManager.isAssetListUpdateSuc) {
				// Only marks that a later download is needed; downloading starts only through
				// StartLaterUpdate.
				m_isLittleDown = true;
				m_isLittleDownFinish = false;
			}
		}

		public void SetFilterFunc (DownlistFilterFunc filterFunc)
		{
			m_filterFunc = filterFunc;
		}

		public void StartLaterUpdate ()
		{
			if (m_isStart) {
				return;
			}

			// The coroutine runs on this component, so the singleton's GameObject must stay alive
			// while files download.
			m_isStart = true;
			StartCoroutine (ResourceLaterUpdate ());
		}

		/** 下载文件总数**/
		public int totalDownloadCount {
			get {
				return m_totalDownloadCount;
			}
		}

		/** 当前下载文件**/
		public int curDownloadCount {
			get {
				return m_curDownloadCount;
			}
		}

		/** 总下载文件大小**/
		public int totalSize {
			get {
				return m_totalSize;
			}
		}

		/** 已下载文件大小**/
		public int curSize {
			get {
				return m_curSize;
			}
		}

		/** 当前下载文件大小**/
		public int curAssetTotalSize {
			get {
				return m_curAssetTotalSize;
			}
		}

		/** 当前已下载文件大小**/
		public int curAssetDownSize {
			get {
				return m_curAssetDownSize;
			}
		}

		/** 是否需要下载文件**/
		public bool isLittleDown {
			get { return m_isLittleDown; }
		}

		/** 是否下载完成**/
		public bool isLittleDownFinish {
			get { return m_isLittleDownFinish; }
		}

		/** 下载文件列表**/
		public List<string> downFinishList {
			get { return m_downFinishList; }
		}

		/** 每次等待0.1s再继续下载**/
		public float CorWaitTime {
			get { return m_corTime; }
			set { m_corTime = value; }
		}

		/// <summary>
		/// Pause in milliseconds applied after writing each chunk; it throttles the read rate, and
		/// 0 turns it off.
		/// </summary>
		public int ThreadReadTime {
			get { return m_threadTime; }
			set { m_threadTime = value; }
		}
		/** 连接服务器超时时间，默认为600ms **/
		public int requestTimeOut {
			// Used both as HttpWebRequest.Timeout and as the time WaitTimeOut allows before the
			// pending response is aborted; the value is in milliseconds.
			get { return m_requestTimeOut; }
			set { m_requestTimeOut = value; }
		}

		/** 读数据超时时间，默认为600ms **/
		public int readWriteTimeOut {
			get { return m_readWriteTimeOut; }
			set { m_readWriteTimeOut = value; }
		}

		/// <summary>
		/// Passes the list to the filter callback if one was set; with no callback the list is left
		/// unchanged.
		/// </summary>
		void GetFilterList (List<WebReqData> downloadList)
		{
			if (m_filterFunc != null) {
				m_filterFunc (downloadList);
			}
		}

		IEnumerator ResourceLaterUpdate ()
		{
            // Seconds since the Unix epoch, added as a query value so each run requests a
            // different URL for the version and asset list files.
            long timeStamp = Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalSeconds);

            string serverVersionPath = string.Format ("{0}{1}{2}", ResourcePath.serverPath, versionFileName, ".assetbundle");
			serverVersionPath = serverVersionPath+"?"+timeStamp.ToString();
            Debugger.Log (string.Format ("---little down serverVersionPath---: {0}", serverVersionPath));

            //获得服务器面的Version文件
            AssetBundleFileInfo serverVersionFile = new AssetBundleFileInfo (versionFileName, true, false); //版本
			// On a network error Download leaves bytes null; the check below then ends the run and
			// clears m_isStart so it can be started again.
			yield return StartCoroutine (Download (serverVersionPath, serverVersionFile));
			serverVersionFile.Unload (true);
			if (serverVersionFile.bytes == null || serverVersionFile.bytes.Length == 0) {
				m_isStart = false;
				yield break;
			}

			string serverAssetListPath = string.Format ("{0}{1}{2}", ResourcePath.serverPath,assetListFileName, ".assetbundle");
			serverAssetListPath = string.Format ("{0}?{1}", serverAssetListPath, timeStamp.ToString ());
            Debugger.Log(string.Format("---serverAssetListPath---: {0}", serverAssetListPath));

            AssetBundleFileInfo serverAssetFile = new AssetBundleFileInfo (assetListFileName, true, false); 
			yield return StartCoroutine (Download (serverAssetListPath, serverAssetFile));
			serverAssetFile.Unload (true);
			if (serverAssetFile.bytes == null || serverAssetFile.bytes.Length == 0) {
				m_isStart = false;
				yield break;
			}

			List<WebReqData> downloadList = null;

			//下载超时需要重新下载小包
			List<WebReqData> downloadTimeOutList = new List<WebReqData>();
			List<WebReqData> downloadTimeOutListSwap = new List<WebReqData>();

			//对比当前文件目录，需要下载的清单
			downloadList = GetLaterDownloadList ();

			//过滤掉特定的下载文件
			GetFilterList (downloadList);

			//下载资源总大小
			m_totalSize = 0;
			// The total is summed after filtering, so files removed by the filter do not count
			// toward totalSize.
			foreach (var list in downloadList) {
				m_totalSize += list.fileInfo.size;
			}

			//按照从小到大的顺序 进行下载
			downloadList.Sort (UpdateFileSort);

			//对比完成，循环下载列表
			m_curSize = 0;
			// totalDownloadCount is fixed at the length of the filtered list, and completion is
			// judged against it at the end.
			m_totalDownloadCount = downloadList.Count;
			m_curDownloadCount = 0;

			Debugger.Log (string.Format("=====LittleDown File Count:{0} totalSize:{1}====", downloadList.Count, m_totalSize));


			for (int i = 0; i < downloadList.Count; i++) {
				WebReqData WebData = downloadList [i];

				// The result and finish fields are reset before each worker starts, because the
				// callbacks only ever set them; a stale true flag would let the loop go on before
				// the new download ends.
				curDownloadAsset = null;

				//异步下载回调
				threadHandleRsult = -1;
				threadHandleFinish = false;

				m_curAssetTotalSize = WebData.fileInfo.size;
				m_curAssetDownSize = 0;

				// A new thread is started for each file; the coroutine then yields one frame at a
				// time until a callback sets threadHandleFinish.
				Thread thread = new Thread(DownloadAssetbundleAsync);
				thread.Start(WebData);

				while(!threadHandleFinish)
				{
					yield return 0;
				}

				// Only a full-size download (result 0) writes the PlayerPrefs record that the
				// check below compares against.
				if (threadHandleRsult == 0) {
					//下载完成保存记录
					AddFileKey (WebData);
				}

				//确认下载，否则继续下载
				if (CheckAssetbundleDownloadComplete (WebData.fileInfo.name, WebData.savepath,WebData.fileInfo.md5)) {
					// Only files that pass the check add their listed size to m_curSize; files
					// that fail go to the retry list, so curSize can trail the bytes actually
					// received.
					m_curSize += WebData.fileInfo.size;
					m_curDownloadCount++;
					m_downFinishList.Add (WebData.fileInfo.name);
					ResourceUtils.Instance.AddResourceExist (WebData.fileInfo.name);
				}else{
					downloadTimeOutList.Add(WebData);
				}

				yield return new WaitForSeconds (m_corTime);
			}

			//超时重新下载小包
			while(downloadTimeOutList.Count>0)
			{
				// Retries run in passes: each pass retries the failures of the previous pass and
				// gathers new failures in the swap list, which becomes the next pass's list; the
				// loop ends only after a pass in which every file passes.
				for (int i = 0; i < downloadTimeOutList.Count; i++) {
					WebReqData WebData = downloadTimeOutList [i];

					curDownloadAsset = null;

					//异步下载回调
					threadHandleRsult = -1;
					threadHandleFinish = false;

					m_curAssetTotalSize = WebData.fileInfo.size;
					m_curAssetDownSize = 0;

					Thread thread = new Thread(DownloadAssetbundleAsync);
					thread.Start(WebData);

					while(!threadHandleFinish)
					{
						yield return 0;
					}

					if (threadHandleRsult == 0) {
						//下载完成保存记录
						AddFileKey (WebData);
					}

					//确认下载，否则继续下载
					if (CheckAssetbundleDownloadComplete (WebData.fileInfo.name, WebData.savepath,WebData.fileInfo.md5)) {
						m_curSize += WebData.fileInfo.size;
						m_curDownloadCount++;
						m_downFinishList.Add (WebData.fileInfo.name);
						ResourceUtils.Instance.AddResourceExist (WebData.fileInfo.name);
					}else{
						downloadTimeOutListSwap.Add(WebData);
					}

					yield return new WaitForSeconds (m_corTime);
				}

				// Swaps lists without reallocating: the list being retried is emptied and refilled
				// from the swap list, and the swap list is then cleared for the next pass.
				downloadTimeOutList.Clear();
				downloadTimeOutList.AddRange(downloadTimeOutListSwap);
				downloadTimeOutListSwap.Clear();
			}

			// The version and asset list bytes fetched at the start are written to the decompress
			// path only here, once the count of checked files equals the list size.
			if (curDownloadCount == totalDownloadCount) {
				m_isLittleDownFinish = true;
				UpdateManager.CreateFile (ResourcePath.GetDecompressPath (versionFileName), serverVersionFile.bytes);
				UpdateManager.CreateFile (ResourcePath.GetDecompressPath (assetListFileName), serverAssetFile.bytes);
				Debugger.Log (string.Format("=====LittleDown Finish===="));

				//标记列表读取
				if (!Resource.AssetListManager.isAssetListUpdateSuc) {
					// If the asset list update failed at startup, the list is now marked as
					// loaded, using the newly downloaded files.
					Resource.AssetListManager.SetAssetListLoadDone ();
				}
			}

			yield return 0;
		}

		/// <summary>
		/// Fetches a URL with WWW and stores the request on fileInfo; on error it disposes the
		/// request and returns without setting bytes, which callers treat as failure.
		/// </summary>
		IEnumerator Download (string url, AssetBundleFileInfo fileInfo)
		{
			WWW www = new WWW (url);
			fileInfo.www = www;
			yield return www;
			if (!String.IsNullOrEmpty (www.error)) {
				www.Dispose ();
				yield break;
			}
			fileInfo.bytes = www.bytes;
		}

		//异步下载
		void DownloadAssetbundleAsync (object info)
		{
			// Runs on its own thread for each file. It stores the current item and request in
			// fields, because ResponseCallback receives only the request as its state and
			// ReadDataCallback receives only a WebReqState.
			WebReqData webData = (WebReqData)info;
			curDownloadAsset = webData;

			HttpWebRequest webReq = WebRequest.Create (webData.url) as HttpWebRequest;
			curWebReq = webReq;
			// For https URLs the request gets an octet-stream content type, a browser user-agent
			// and HTTP/1.0, and a certificate callback is added that accepts a certificate only
			// when there are no SSL policy errors.
			if (webData.url.StartsWith ("https")) {
				webReq.ContentType = "application/octet-stream";
				webReq.UserAgent = "Mozilla/5.0(Windows NT 6.1;Win64) AppleWebKit/537.36(KHTML,like Gecko)Chrome/58.0.3029.100 Safari/537.36";
				webReq.ProtocolVersion = HttpVersion.Version10;
				ServicePointManager.ServerCertificateValidationCallback += (s, cert, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None;
			}
			webReq.Timeout = m_requestTimeOut; //设置连接服务器超时时间
			webReq.ReadWriteTimeout = m_readWriteTimeOut; //设置读数据超时时间
			IAsyncResult result = webReq.BeginGetResponse (ResponseCallback, webReq); //异步连接服务器
			// The thread ends right after the timeout wait is registered; the rest of the download
			// runs in callbacks on pool threads.
			WaitTimeOut (result, webReq, m_requestTimeOut);
		}

		void WaitTimeOut (IAsyncResult result, HttpWebRequest webReq, int timeOut)
		{
			// Registers a one-shot wait on the async handle. If timeOut milliseconds pass before
			// the operation completes, the request is aborted, the pending End call then throws,
			// and the catch blocks report -4. If the operation finishes first, the callback runs
			// with timedOut false and does nothing.
			ThreadPool.RegisterWaitForSingleObject (result.AsyncWaitHandle, (state, timedOut) => {
				if (timedOut) {
					webReq.Abort ();
				}
			}, null, timeOut, true);
		}

		//异步请求回调
		void ResponseCallback (IAsyncResult ar)
		{
			try {				
				// A missing request state ends the download with -1.
				HttpWebRequest webReq = ar.AsyncState as HttpWebRequest; //取得之前保存的对象
				if (webReq == null)
				{
					threadHandleRsult = -1;
					threadHandleFinish = true;
					return;
				}
				HttpWebResponse webResp = webReq.EndGetResponse (ar) as HttpWebResponse;
				// A non-OK status closes the response and ends with -2, and nothing is written to
				// disk.
				if (webResp.StatusCode != HttpStatusCode.OK) //异常处理
				{
					webResp.Close();
					threadHandleRsult = -2;
					threadHandleFinish = true;
					return;
				}

				//构建文件保存目录
				string savePath = curDownloadAsset.savepath;
				// Creates the target directory and deletes any old file at the path before the
				// WebReqState for that path is built.
				CreatFolder (savePath);

				//创建读取数据流
				WebReqState reqState = new WebReqState(savePath);
				reqState.WebResponse = webResp;

				//开始进行流读写，同时可以读取参数（缓冲区，缓冲区偏移量，读取的字节数，回调方法，自定义参数）
				Stream orginalStream = webResp.GetResponseStream(); //读取响应的数据流，开启一个新的线程进行操作，没有线程问题
				reqState.OrginalStream = orginalStream;
				// The first read fills the shared buffer; its completion runs ReadDataCallback,
				// which chains all further reads.
				IAsyncResult readResult = orginalStream.BeginRead (buff, 0, buffSize, new AsyncCallback (ReadDataCallback), reqState); //异步读取数
				// Each read gets its own timeout wait, using the read/write limit instead of the
				// connect limit.
				WaitTimeOut (readResult, webReq, m_readWriteTimeOut);
			} catch (Exception ex) {
				// Catches failures from EndGetResponse, including the abort triggered by
				// WaitTimeOut.
				threadHandleRsult = -4;
				threadHandleFinish = true;
			}
		}

		//异步读取数据回调函数
		void ReadDataCallback (IAsyncResult ar)
		{
			//读取返回的状态对象
			WebReqState reqState = ar.AsyncState as WebReqState;
			try {
				// EndRead returns the number of bytes received, and 0 marks the end of the stream.
				int read = reqState.OrginalStream.EndRead (ar); //结束数据流的读取
				if (read > 0) { //返回值为当前读取的字节数
					// The progress counter counts raw bytes as they arrive, whether or not the
					// file later passes its check.
					m_curAssetDownSize += read;
					reqState.totalReadSize+=read;
					reqState.fs.Write (buff, 0, read);
					reqState.fs.Flush ();
					// Throttles the loop by sleeping on the callback's pool thread.
					if (m_threadTime != 0) {
						Thread.Sleep (m_threadTime);
					}
					// The next read is chained from inside this callback; it re-arms the timeout
					// on curWebReq, because the state object holds no request.
					IAsyncResult readResult = reqState.OrginalStream.BeginRead (buff, 0, buffSize, new AsyncCallback (ReadDataCallback), reqState);
					WaitTimeOut (readResult, curWebReq, m_readWriteTimeOut);
				} else {
					// End of stream: flush and close the file, then the response stream, then the
					// response, before the result code is set.
					reqState.fs.Flush ();
					reqState.fs.Close ();
					reqState.OrginalStream.Close ();
					reqState.WebResponse.Close ();

					//如果写入的大小等于资源大小，则写入成功 否则写入失败
					if (reqState.totalReadSize == curDownloadAsset.fileInfo.size) {
						// Example: listed size 10000 is received as reads of 4096, 4096 and 1808,
						// then 0, giving a total of 10000 and result 0; a body of 9000 bytes would
						// give -3.
						threadHandleRsult = 0;
					} else {
						threadHandleRsult = -3;
					}

					//结束
					threadHandleFinish = true;
				}
			} catch (Exception ex) {
				// Any failure while reading or writing closes the state's resources and ends with
				// -4.
				if (reqState != null) {
					reqState.Close ();
				}
				threadHandleRsult = -4;
				threadHandleFinish = true;
			}
		}

		//检查小包下载是否完成
		bool CheckAssetbundleDownloadComplete (string fileName, string savePath, string md5)
		{
			// Passes only when a file exists at savePath and the md5 stored in PlayerPrefs for the
			// name equals the expected md5; that stored md5 is the one AddFileKey writes, not one
			// computed from the file.
			string tmp = PlayerPrefs.GetString (fileName + __md5__);
			string fileFullPath = savePath;

			bool exists = File.Exists (fileFullPath);
			if (!exists) {
				Debugger.Log (string.Format("Dont Exists AssetBundle, file {0}, md5 {1}, extraKey {2}", fileFullPath, md5, tmp));
				return false;
			}

			if (tmp != md5) {
				Debugger.Log (string.Format("AssetBundle md5 is error, file {0}, md5 {1}, extraKey {2}", fileFullPath, md5, tmp));
				return false;
			}

			return true;
		}

		//创建文件夹
		void CreatFolder (string assetPath)
		{
			// Example: "data/ui/a.ab" gives the directory "data/ui"; a path without "/" makes
			// LastIndexOf return -1 and Substring throw, which ResponseCallback reports as -4.
			string savePath = assetPath.Substring (0, assetPath.LastIndexOf ("/"));
			var direInfo = new DirectoryInfo (savePath);
			if (!direInfo.Exists) {
				direInfo.Create ();
			}

			// Removes any old copy so the new download starts from an empty file.
			if (File.Exists (assetPath)) {
				File.Delete (assetPath);
			}
		}

		/// <summary>
		/// Orders by sortId ascending, so sortId 3 comes before 7; equal ids compare as 0, and
		/// List.Sort does not keep their original order.
		/// </summary>
		int UpdateFileSort(WebReqData a, WebReqData b)
		{
			if(a.fileInfo.sortId == b.fileInfo.sortId){
				return 0;
			}
			if(a.fileInfo.sortId < b.fileInfo.sortId){
				return - 1;
			}
			return 1;
		}

		/** 根据文件头判断，哪些文件需要下载，下载到哪里**/
		List<WebReqData> GetLaterDownloadList ()
		{
			// Builds the list of outdated files from the server dictionary, the update type list
			// and the md5 values stored in PlayerPrefs.
			List<WebReqData> downloadFileList = new List<WebReqData> ();

			Dictionary<string,UpdateFileInfo> serverDic = AssetListManager.serverFilesDic;
			List<int> updateTypeLst = AssetListManager.AssetListUpdateType;

			// With no server dictionary or no type list there is nothing to compare, so the list
			// is returned empty.
			if (updateTypeLst == null || serverDic == null) {
				return downloadFileList;
			}

			// More than one update type also returns an empty list, so no later download takes
			// place.
			if (updateTypeLst.Count > 1) {
				return downloadFileList;
			}

			// A file missing from PlayerPrefs reads back as an empty md5 string, which never
			// matches a server md5, so it is listed.
			foreach (var list in serverDic) {
				// 获得本地已记录的版本号
				string localVersion = null;
				// 获取本地文件的版本号并存储
				UpdateFileInfo fileUpdateInfo = list.Value;
				// 已更新文件
				bool updateStatus = false;
				localVersion = PlayerPrefs.GetString (fileUpdateInfo.name + __md5__);

				// With exactly one update type, files of that type are skipped whatever their md5,
				// and other files are listed when their md5 differs from the stored one.
				if (updateTypeLst.Count > 0) {
					if (updateTypeLst.Contains (fileUpdateInfo.type) == true) {
						updateStatus = false;
					} else {
						if (fileUpdateInfo.md5 != localVersion) {
							updateStatus = true;
						}
					}
				} else {
					// With no update types, every file whose server md5 differs from the stored
					// one is listed.
					if (fileUpdateInfo.md5 != localVersion) {
						updateStatus = true;
					}
				}

				if (updateStatus) {
					//自动下载需要确认下载文件restype
					int restype = PlayerPrefs.GetInt (fileUpdateInfo.name + __restype__, 0);
					// The stored restype defaults to 0 when absent, and only entries with restype
					// 0 are downloaded.
					if (restype == 0) {
						WebReqData webData = new WebReqData ();
						// Example: name "ui/a.ab" with md5 "abc" gives the URL serverPath +
						// "ui/a.ab?abc" and the save path localPath + "ui/a.ab".
						webData.url = string.Format ("{0}{1}?{2}", ResourcePath.serverPath, fileUpdateInfo.name, fileUpdateInfo.md5);
						webData.savepath = string.Format ("{0}{1}", ResourcePath.localPath, fileUpdateInfo.name);
						webData.restype = 0;
						webData.fileInfo = fileUpdateInfo;
						downloadFileList.Add(webData);
					}
				}
			}

			return downloadFileList;
		}


		//更新完成记录
		void AddFileKey (WebReqData data)
		{
			UpdateFileInfo fileUpdateInfo = data.fileInfo;
			// Example record: name ui/a.ab, md5 abc, size 1024, type 2, updateFlag 1 and sortId 5
			// give "ui/a.ab:abc:1024:2:1:5".
			string key = string.Format ("{0}:{1}:{2}:{3}:{4}:{5}", fileUpdateInfo.name, fileUpdateInfo.md5, fileUpdateInfo.size, fileUpdateInfo.type, fileUpdateInfo.updateFlag, fileUpdateInfo.sortId);
			PlayerPrefs.SetString (fileUpdateInfo.name + __fileInfo__, key);
			// The md5 key written here is the one read both by CheckAssetbundleDownloadComplete
			// and by the next list comparison, so a file recorded here is not downloaded again.
			PlayerPrefs.SetString (fileUpdateInfo.name + __md5__, fileUpdateInfo.md5);
			PlayerPrefs.SetInt (fileUpdateInfo.name + __restype__, data.restype);
		}
	}
}
