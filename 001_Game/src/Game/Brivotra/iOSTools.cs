/*
 * Mirrors AndroidTools for iOS, but most native requests are empty overrides, so only file saving,
 * file loading, tmp cleanup and the device id do real work. The private On* handlers parse the
 * same comma-separated formats as on Android, write into the "PhoneTools" or "ChatVoice" proxy,
 * and then notify or upload. Init resets the timer fields and clears the tmp folder.
 */
using System;
using System.Collections;
using Game.Brivotra;
using PureMVC.Patterns;
using UnityEngine;

namespace Game.Brivotra
{
    public class iOSTools : PhoneTools
    {
        private const float TimerCallTime = 30;
        private float time;
        private bool StartTimer;

        public iOSTools()
        {
        }

        public override void Init()
        {
            time = 0;
            StartTimer = true;
            SetDataSavePath();
            ClearTmpFile();
        }

        #region iOS方法
        void SetDataSavePath()
        {
        }

        /// <summary>
        /// 电量通知
        /// </summary>
        public override void GetBatteryStatus()
        {
        }

        /// <summary>
        /// wifi通知
        /// </summary>
        public override void GetWifiStatus()
        {
        }

        /// <summary>
        /// 拍照
        /// </summary>
        public override void TakePhoto(string type)
        {
        }

        public override void RecordVoice(string option)
        {
        }

        public override void PlayVoice(string path)
        {
        }

        public override void StopVoice()
        {
        }

        /// <summary>
        /// 本地存储文件
        /// </summary>
        public override void SaveFile(string fileName, byte[] data)
        {
            // fileName is joined with no separator, so it must begin with "/", e.g. "/chat/v1.dat"
            // lands at persistentDataPath + "/chat/v1.dat".
            string path = Application.persistentDataPath + fileName;
            FileTools.saveFile(path, data);
        }

        public override void GetFile(string path, Action<WWW> callBack)
        {
            // Runs as a coroutine on this component, so callBack is invoked in a later frame.
            StartCoroutine(OnLoadFile(path, callBack));
        }

        public override void CutSmallCustomImage(string bigPath, string smallPath)
        {
        }

        void ClearTmpFile()
        {
            string path = Application.persistentDataPath + "/tmp/";
            // Runs on each Init, so nothing under persistentDataPath/tmp/ outlasts a start that
            // calls Init.
            FileTools.deleteDirectory(path, true);
        }

        public override string GetDeviceId()
        {
            return SystemInfo.deviceUniqueIdentifier;
        }

        public override string GetPackageInfo()
        {
            // Returns "" just as the base class does; no native lookup is made.
            return string.Empty;
        }

        public override string GetPackageName()
        {
            return string.Empty;
        }

        public override void CopyTextToClipboard(string input)
        {
        }
        #endregion

        #region 内部方法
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

        #region iOS消息回调

        /// <summary>
        /// 电量变化回调
        /// </summary>
        private void OnBatteryChange(string content)
        {
            // Expects "total,current,isCharge", e.g. "80,40,0" stores Total 80, Current 40,
            // IsCharge 0; a missing field or a non-number throws before anything is stored.
            string[] o = content.Split(',');
            int BatteryTimer_Total = int.Parse(o[0]);
            int BatteryTimer_Current = int.Parse(o[1]);
            int BatteryTimer_IsCharge = int.Parse(o[2]);

            // Requires PhoneToolsProxy to be registered as "PhoneTools"; otherwise the cast gives
            // null and the write throws.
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
            // Expects "status,strength", e.g. "1,3" stores 1 and 3 before Wifi_State_Change fires.
            string[] o = content.Split(',');
            int Wifi_Status = int.Parse(o[0]);
            int strength = int.Parse(o[1]);

            PhoneToolsProxy proxy = Facade.Instance.RetrieveProxy("PhoneTools") as PhoneToolsProxy;
            proxy.data[PhoneToolsNameDef.Wifi_IsConnect] = Wifi_Status;
            proxy.data[PhoneToolsNameDef.Wifi_strength] = strength;
            proxy.data.ToNotify(PhoneToolsNameDef.Wifi_State_Change);
        }

        /// <summary>
        /// 拍照回调 path
        /// </summary>
        private void OnTakePhoto(string content)
        {
            PhoneToolsProxy proxy = Facade.Instance.RetrieveProxy("PhoneTools") as PhoneToolsProxy;
            // The photo path is stored before TakePhotoFinish fires, so listeners can read it.
            proxy.data.Set(PhoneToolsNameDef.TakePhotoPath, content);
            proxy.data.ToNotify(PhoneToolsNameDef.TakePhotoFinish);
        }

        /// <summary>
        /// 录音结束回调
        /// </summary>
        private void OnRecordVoiceEnd(string content)
        {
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
