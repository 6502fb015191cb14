/*
 * Bridges the game to the Android activity. Requests such as photos, voice recording and battery
 * or wifi queries go out as Java method calls on the current activity. Results come back as
 * strings to the private On* handlers, which write into the "PhoneTools" or "ChatVoice" proxy data
 * and then notify or upload. Init has to run first: it sends the persistent data path to Java,
 * clears the tmp folder and starts the 30-second battery and wifi poll in LateUpdate. Saving and
 * loading files stay in C# under Application.persistentDataPath.
 */
using System;
using System.Collections;
using Game.Brivotra;
using PureMVC.Patterns;
using UnityEngine;

namespace Game.Brivotra
{
    public class AndroidTools : PhoneTools
    {
        /// <summary>
        /// Seconds between the battery and wifi polls that LateUpdate makes.
        /// </summary>
        private const float TimerCallTime = 30;

        private AndroidJavaObject m_jo;
        private float time;
        /// <summary>
        /// Stays false until Init runs, so LateUpdate makes no poll before the data path has been
        /// sent.
        /// </summary>
        private bool StartTimer;

        public AndroidTools()
        {
            // Only the activity object is kept; the UnityPlayer class handle is disposed as soon
            // as currentActivity has been read.
            using (AndroidJavaClass jcPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                m_jo = jcPlayer.GetStatic<AndroidJavaObject>("currentActivity");
            }
        }

        public override void Init()
        {
            time = 0;
            StartTimer = true;
            SetDataSavePath();
            ClearTmpFile();
        }

        #region android方法

        private void SetDataSavePath()
        {
            AndroidCall("SetPersistentDataPath", new System.Object[] { Application.persistentDataPath });
        }

        /// <summary>
        /// 电量通知
        /// </summary>
        public override void GetBatteryStatus()
        {
            AndroidCall("getBatteryStatus");
        }

        /// <summary>
        /// wifi通知
        /// </summary>
        public override void GetWifiStatus()
        {
            AndroidCall("getWifiStatus");
        }

        /// <summary>
        /// 拍照
        /// </summary>
        public override void TakePhoto(string type)
        {
            AndroidCall("TakePhoto", type);
        }

        public override void RecordVoice(string option)
        {
            AndroidCall("RecordVoice", option);
        }

        public override void PlayVoice(string path)
        {
            AndroidCall("PlayVoice", path);
        }

        public override void StopVoice()
        {
            AndroidCall("StopVoice");
        }

        /// <summary>
        /// 本地存储文件
        /// </summary>
        public override void SaveFile(string fileName, byte[] data)
        {
            // fileName is appended with no separator, so it must begin with "/", e.g.
            // "/voice/a.dat" becomes persistentDataPath + "/voice/a.dat".
            string path = Application.persistentDataPath + fileName;
            FileTools.saveFile(path, data);
        }

        public override void GetFile(string path, Action<WWW> callBack)
        {
            // The load runs as a coroutine on this component, so callBack fires in a later frame,
            // never before GetFile returns.
            StartCoroutine(OnLoadFile(path, callBack));
        }

        public override void CutSmallCustomImage(string bigPath, string smallPath)
        {
            // Both paths go to Java as one argument, e.g. "big.png" and "small.png" become
            // "big.png;small.png".
            string input = string.Format("{0};{1}", bigPath, smallPath);
            AndroidCall("CutSmallImage", input);
        }

        private void ClearTmpFile()
        {
            string path = Application.persistentDataPath + "/tmp/";
            FileTools.deleteDirectory(path, true);
        }

        public override string GetDeviceId()
        {
            return SystemInfo.deviceUniqueIdentifier;
        }

        public override string GetPackageInfo()
        {
            return AndroidCall<string>("GetPackageInfo");
        }

        public override string GetPackageName()
        {
            return AndroidCall<string>("getPackageName");
        }

        public override void CopyTextToClipboard(string input)
        {
            AndroidCall("CopyTextToClipboard", input);
        }

        /// <summary>
        /// Exceptions from the Java call, such as a missing method, are logged and swallowed, so
        /// the caller carries on.
        /// </summary>
        private void AndroidCall(string method, params object[] param)
        {
            try
            {
                m_jo.Call(method, param);
            }
            catch (Exception e)
            {
                Debug.LogError("----AndroidCall Exception----: " + e.ToString());
            }
        }

        private T AndroidCall<T>(string method, params object[] param)
        {
            try
            {
                return m_jo.Call<T>(method, param);
            }
            catch (Exception e)
            {
                Debug.LogError("----AndroidCall Exception----: " + e.ToString());
            }

            // Reached only when the call threw; for string results this gives null, whereas the
            // base class returns "".
            return default(T);
        }
        #endregion

        #region 定时事件
        void LateUpdate()
        {
            if (StartTimer)
            {
                // time is reset to 0 rather than reduced by 30, so any overshoot is dropped; at 60
                // fps a poll comes about every 1800 frames.
                time += Time.deltaTime;
                if (time >= TimerCallTime)
                {
                    OnTimmer();
                    time = 0;
                }
            }
        }

        void OnTimmer()
        {
            GetBatteryStatus();
            GetWifiStatus();
        }

        IEnumerator OnLoadFile(string path, Action<WWW> callBack)
        {
            string fullPath = "file://" + Application.persistentDataPath + path;
            WWW www = new WWW(fullPath);

            yield return www;

            if (callBack != null)
            {
                callBack(www);
            }

            www = null;

            yield return 0;
        }
        #endregion

        #region 消息回调

        /// <summary>
        /// 电量变化回调
        /// </summary>
        private void OnBatteryChange(string content)
        {
            // Expects "total,current,isCharge", e.g. "100,57,1" stores Total 100, Current 57,
            // IsCharge 1; a missing field or a non-number throws before anything is stored.
            string[] o = content.Split(',');
            int BatteryTimer_Total = int.Parse(o[0]);
            int BatteryTimer_Current = int.Parse(o[1]);
            int BatteryTimer_IsCharge = int.Parse(o[2]);

            // The proxy must already be registered as "PhoneTools"; otherwise the as cast yields
            // null and the next write throws.
            PhoneToolsProxy proxy = Facade.Instance.RetrieveProxy("PhoneTools") as PhoneToolsProxy;
            proxy.data[PhoneToolsNameDef.Battery_Total] = BatteryTimer_Total;
            proxy.data[PhoneToolsNameDef.Battery_Current] = BatteryTimer_Current;
            proxy.data[PhoneToolsNameDef.Battery_IsCharge] = BatteryTimer_IsCharge;
            proxy.data.ToNotify(PhoneToolsNameDef.Battery_State_Change);
        }

        /// <summary>
        /// WIFI状态变化回调
        /// </summary>
        private void OnWifiChange(string content)
        {
            // Expects "status,strength", e.g. "1,3" stores IsConnect 1 and strength 3 before
            // Wifi_State_Change fires.
            string[] o = content.Split(',');
            int Wifi_Status = int.Parse(o[0]);
            int strength = int.Parse(o[1]);

            PhoneToolsProxy proxy = Facade.Instance.RetrieveProxy("PhoneTools") as PhoneToolsProxy;
            proxy.data[PhoneToolsNameDef.Wifi_IsConnect] = Wifi_Status;
            proxy.data[PhoneToolsNameDef.Wifi_strength] = strength;
            proxy.data.ToNotify(PhoneToolsNameDef.Wifi_State_Change);
        }

        /// <summary>
        /// 手机摇动回调
        /// </summary>
        private void OnShake(string content)
        {
        }

        /// <summary>
        /// 拍照回调 path
        /// </summary>
        private void OnTakePhoto(string content)
        {
            PhoneToolsProxy proxy = Facade.Instance.RetrieveProxy("PhoneTools") as PhoneToolsProxy;
            // content is the photo path; it is stored before TakePhotoFinish fires, so handlers
            // can read it.
            proxy.data.Set(PhoneToolsNameDef.TakePhotoPath, content);
            proxy.data.ToNotify(PhoneToolsNameDef.TakePhotoFinish);
        }

        /// <summary>
        /// 录音结束回调
        /// </summary>
        private void OnRecordVoiceEnd(string content)
        {
            Debugger.Log("OnRecordVoiceEnd ===== " + content);

            ChatVoiceProxy chatVoiceProxy = Facade.Instance.RetrieveProxy("ChatVoice") as ChatVoiceProxy;
            chatVoiceProxy.data.Set("ChatVoiceInfo", content);

            //发送语音
            int curChatChannel = chatVoiceProxy.data.Get("CurrentChatChannel", 1);
            // Unset keys fall back to channel 1 and role id 0, and both are passed unchanged to
            // UploadRecordVoice.
            int curPrivateChatRoleId = chatVoiceProxy.data.Get("CurrentPrivateChatRoleId", 0);
            ChatVoiceManager.Instance.UploadRecordVoice(curChatChannel, curPrivateChatRoleId);
        }

        #endregion
    }
}
