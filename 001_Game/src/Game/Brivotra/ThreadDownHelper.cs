/********************************************************************
	Purpose:	多线程下载工具类
	Desc:       1.增加下载超时时间。
                2.增加下载单个文件之间的休眠时间。
                3.增加子线程读取文件时的睡眠时间，防止网络资源（IO负载）消耗过大。
*********************************************************************/

using System;
using System.Net;
using System.Threading;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Game.Brivotra
{
    //下载数据结构
    public class ThreadDownData
    {
        public string name;      //资源名字
        public string url;       //下载请求地址
        public string savepath;  //下载本地存放路径
    }

    /// <summary>
    /// Downloads a list of files one at a time. A coroutine starts a thread for each item, the
    /// thread starts an asynchronous HTTP request, and the response and read callbacks stream the
    /// body into the item's save path. Those callbacks then set threadHandleRsult and
    /// threadHandleFinish, which the coroutine polls every frame. A result of 0 means success, -1
    /// means no request object, -2 means a non-OK status and -3 means an exception.
    /// </summary>
    public class ThreadDownHelper : MonoBehaviour
    {
        #region 常量        
        private const int buffSize = 4096;
        #endregion

        #region 单例对象
        private static ThreadDownHelper _instance;
        public static ThreadDownHelper Instance
        {
            get {
                if (null == _instance)
                {
                    _instance = new GameObject("ThreadDownHelper").AddComponent<ThreadDownHelper>();
                }
                return _instance;
            }
        }
        #endregion

        #region 私有变量
        private float m_corTime = 0.1f;                       //下载协程启动延时时间
        private int m_requestTimeOut = 600;                    //基础请求超时时间，默认600秒
        private int m_readWriteTimeOut = 600;                  //读头写头超时时间,默认600秒
        private bool m_isLittleDown = false;                 //是否小数据量下载
        private bool m_isLittleDownFinish = false;           //小数据下载结束
        /// <summary>
        /// One buffer serves every read; each read starts only after the previous chunk has been
        /// written, so only one read uses it at a time.
        /// </summary>
        byte[] buff = new byte[buffSize];
        /// <summary>
        /// Written by callback threads and read by the coroutine; both flags are reset before each
        /// item starts.
        /// </summary>
        private bool threadHandleFinish = false;               //子线程下载处理结束标记
        private int threadHandleRsult;                         //子线程下载处理结果
        private int m_totalDownloadCount = 0;                  //总下载资源数
        private int m_curDownloadCount = 0;                    //当前下载资源数
        private bool m_isStart = false;                      //是否开始
        private bool m_isCheck = false;                      //是否检查
        /// <summary>
        /// Milliseconds the read callback sleeps after each chunk; 0 skips the pause.
        /// </summary>
        private int m_threadTime = 0;                          //子线程下载睡眠时间
        private ThreadDownData curDownloadAsset = null;        //当前下载资源
        #endregion

        #region 外部接口

        /// <summary>
        /// 添加下载队列
        /// </summary>
        public void DownLoad(ThreadDownData[] list, System.Action allCallback = null, System.Action<string> perCallback = null)
        {
            // The array is copied into a new list before the coroutine starts.
            List<ThreadDownData> tmpList = new List<ThreadDownData>();
            tmpList.AddRange(list);
            StartCoroutine(DownLoadHandle(tmpList, allCallback, perCallback));
        }

        //总下载资源数量
        public int totalDownloadCount
        {
            get { return m_totalDownloadCount; }
        }

        //当前下载
        public int curDownloadCount
        {
            get { return m_curDownloadCount; }
        }

        //是否小缓存
        public bool isLittleDown
        {
            get { return m_isLittleDown; }
        }

        //小数据量下载结束
        public bool isLittleDownFinish
        {
            get { return m_isLittleDownFinish; }
        }
        #endregion

        #region 属性

        /// <summary>
        /// 协程开启下载前延时
        /// </summary>
        public float CorWaitTime
        {
            get { return m_corTime; }
            set { m_corTime = value; }
        }

        /// <summary>
        /// 线程读取文件速度
        /// </summary>
        public int ThreadReadTime
        {
            get { return m_threadTime; }
            set { m_threadTime = value; }
        }

        /// <summary>
        /// http 请求超时时间
        /// </summary>
        public int requestTimeOut
        {
            set { m_requestTimeOut = value; }
            get { return m_requestTimeOut; }
        }

        /// <summary>
        /// 读头写头超时时间
        /// </summary>
        public int readWriteTimeOut
        {
            set { m_readWriteTimeOut = value; }
            get { return m_readWriteTimeOut; }
        }
        #endregion

        #region MonoBehaviour
        void Awake()
        {
            DontDestroyOnLoad(this);
        }
        #endregion

        #region 私有协程函数

        //下载执行函数
        IEnumerator DownLoadHandle(List<ThreadDownData> downloadList, System.Action allCallback, System.Action<string> perCallback)
        {
            // Items that fail in one pass are gathered in the swap list, which becomes the next
            // pass's work.
            List<ThreadDownData> downloadTimeOutList = new List<ThreadDownData>();
            List<ThreadDownData> downloadTimeOutListSwap = new List<ThreadDownData>();

            #region 开始下载或更新
            m_totalDownloadCount = downloadList.Count;
            m_curDownloadCount = 0;
            for (int i = 0; i < downloadList.Count; ++i)
            {
                ThreadDownData WebData = downloadList[i];
                curDownloadAsset = null;
                threadHandleRsult = -1;
                threadHandleFinish = false;

                Thread thread = new Thread(DownloadAssetbundleAsync);
                thread.Start((object)WebData);
                // Yields one frame at a time until a callback marks the item finished.
                while (!threadHandleFinish)
                {
                    yield return 0;
                }

                // Any nonzero result queues the item for retry; perCallback runs only on success,
                // receives the item's name and runs on the main thread.
                if (threadHandleRsult != 0)
                {
                    downloadTimeOutList.Add(WebData);
                }
                else
                {
                    if (perCallback != null)
                    {
                        perCallback(WebData.name);
                    }
                }

                //休眠
                yield return new WaitForSeconds(m_corTime);
            }
            #endregion

            #region 重试
            // Passes repeat until one ends with no failures, with no retry limit, so the coroutine
            // and allCallback wait until every item has succeeded.
            while (downloadTimeOutList.Count > 0)
            {
                for (int i = 0; i < downloadTimeOutList.Count; ++i)
                {
                    ThreadDownData WebData = downloadTimeOutList[i];
                    curDownloadAsset = null;
                    threadHandleRsult = -1;
                    threadHandleFinish = false;

                    Thread thread = new Thread(DownloadAssetbundleAsync);
                    thread.Start((object)WebData);
                    while (!threadHandleFinish)
                    {
                        yield return 0;
                    }

                    if (threadHandleRsult != 0)
                    {
                        downloadTimeOutListSwap.Add(WebData);
                    }
                    else
                    {
                        if (perCallback != null)
                        {
                            perCallback(WebData.name);
                        }
                    }
                    //休眠
                    yield return new WaitForSeconds(m_corTime);
                }

                downloadTimeOutList.Clear();
                downloadTimeOutList.AddRange(downloadTimeOutListSwap);
                downloadTimeOutListSwap.Clear();
            }
            #endregion

            // Reached only after every item has downloaded successfully.
            if (allCallback != null)
            {
                allCallback();
            }

            yield return 0;
        }

        #endregion

        #region 异步线程函数

        /// <summary>
        /// Runs on the per-item thread and returns as soon as the request is started; the rest
        /// continues in ResponseCallback on another thread.
        /// </summary>
        void DownloadAssetbundleAsync(System.Object info)
        {
            #region 初始化
            ThreadDownData resData = (ThreadDownData)info;
            // Recorded for ResponseCallback, which reads the save path from it.
            curDownloadAsset = resData;

            //通过WebRequest.Create方法（继承自WebRquest类）来实例化webrequest类对象，只有提供了正确的uri才能创建一个webrequest对象
            HttpWebRequest hwr = WebRequest.Create(resData.url) as HttpWebRequest;
            // HttpWebRequest timeouts are in milliseconds, so the values in seconds are converted.
            hwr.Timeout = m_requestTimeOut * 1000;
            hwr.ReadWriteTimeout = m_readWriteTimeOut * 1000;
            #endregion

            //异步调用
            IAsyncResult ir = hwr.BeginGetResponse(ResponseCallback, hwr);
        }

        private void ResponseCallback(IAsyncResult ar)
        {
            try
            {
                #region 预下载
                //通过基于HttpWebRequest.GetResponse方法返回HttpWebResponse实例来完成下载
                HttpWebRequest hwr = ar.AsyncState as HttpWebRequest;
                // Reached only if the async state is not an HttpWebRequest;
                // DownloadAssetbundleAsync passes the request itself.
                if (null == hwr)
                {
                    threadHandleRsult = -1;
                    threadHandleFinish = true;
                    return;
                }

                HttpWebResponse response = hwr.EndGetResponse(ar) as HttpWebResponse;
                // EndGetResponse throws for error statuses, which the catch reports as -3; a
                // returned response with any status other than 200 is closed and reported as -2.
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    response.Close();

                    threadHandleRsult = -2;
                    threadHandleFinish = true;
                    return;
                }

                //得到请求的流
                string fullName = curDownloadAsset.savepath;

                // Makes sure the target directory exists and deletes any earlier file at the path
                // before writing.
                CreatFolder(fullName);

                //存储下载信息并创建请求流读取对象
                WebReqState wrs = new WebReqState(fullName);
                wrs.WebResponse = response;

                Stream rs = response.GetResponseStream();
                wrs.OrginalStream = rs;

                //开始读流
                rs.BeginRead(buff, 0, buffSize, ReadDataCallback, wrs);
                #endregion
            }
            catch (System.Exception)
            {
                threadHandleRsult = -3;
                threadHandleFinish = true;
                return;
            }
        }

        void ReadDataCallback(IAsyncResult ar)
        {
            WebReqState wrs = ar.AsyncState as WebReqState;
            try
            {
                //处理读流事件 
                int read = wrs.OrginalStream.EndRead(ar);

                // A positive count means more data: the chunk is written and flushed, then the
                // next read is started from this callback, chaining until EndRead returns 0.
                if (read > 0)
                {
                    wrs.totalReadSize += read;
                    wrs.fs.Write(buff, 0, read);
                    wrs.fs.Flush();

                    // Sleeping blocks the callback thread between chunks, which limits how fast
                    // the body is read.
                    if (m_threadTime != 0)
                    {
                        Thread.Sleep(m_threadTime);
                    }

                    //循环直到没数据
                    wrs.OrginalStream.BeginRead(buff, 0, buffSize, ReadDataCallback, wrs);
                }
                else
                {
                    //读完
                    wrs.fs.Flush();
                    wrs.fs.Close();
                    wrs.OrginalStream.Close();
                    wrs.WebResponse.Close();

                    // Success is reported only after the file, stream and response are closed, so
                    // the coroutine never moves on while the file is still being written.
                    threadHandleRsult = 0;
                    threadHandleFinish = true;
                }
            }
            catch (System.Exception)
            {
                // On failure the file and the response are closed, and a partial file can
                // remain until the next attempt deletes it.
                if (wrs != null)
                {
                    wrs.Close();
                }
                threadHandleRsult = -3;
                threadHandleFinish = true;
            }
        }

        void CreatFolder(string assetPath)
        {
            // The directory is everything before the last '/'; a path with no '/' makes
            // LastIndexOf return -1 and Substring throw, which ResponseCallback catches as -3.
            string filepath = assetPath.Substring(0, assetPath.LastIndexOf("/"));
            DirectoryInfo folder = new DirectoryInfo(filepath);
            if (!folder.Exists)
            {
                folder.Create();
            }

            //如果文件存在，删除他
            if (File.Exists(assetPath))
            {
                // Each attempt, retries included, starts from an empty file.
                File.Delete(assetPath);
            }
        }

        #endregion
    }
}
