/*
 * Gives desktop and editor behavior without any native plugin. Voice recording ends at once on
 * "Stop" and sends a fixed text, playback only shows a message, and image cutting copies the file.
 * Init does nothing, so battery and wifi are never polled.
 */
using Game.Brivotra;
using System;
using System.Collections;
using System.Text;
using UnityEngine;
using PureMVC.Patterns;

namespace Game.Brivotra
{
    public class WindowsTools : PhoneTools
    {
        public WindowsTools()
        {
        }

        public override void Init()
        {
        }

        public override string GetDeviceId()
        {
            return SystemInfo.deviceUniqueIdentifier;
        }

        public override void CopyTextToClipboard(string input)
        {
        }

        public override void RecordVoice(string option)
        {
            // Options other than "Stop" are ignored.
            if ("Stop" == option)
            {
                OnRecordVoiceEnd("1050, this is a voice test");
            }
        }

        public override void PlayVoice(string path)
        {
            MSG.Instance.Show("This is a voice test");
        }

        public override void CutSmallCustomImage(string bigPath, string smallPath)
        {
            // The big image is copied unchanged to smallPath, with no resizing.
            FileTools.copyFile(bigPath, smallPath);
        }

        public override void GetFile(string path, Action<WWW> callBack)
        {
            StartCoroutine(OnLoadFile(path, callBack));
        }

        IEnumerator OnLoadFile(string path, Action<WWW> callBack)
        {
            string fullPath = "file:///" + Application.persistentDataPath + path;
            WWW www = new WWW(fullPath);

            yield return www;

            if (callBack != null)
            {
                callBack(www);
            }

            www = null;

            yield return 0;
        }
        #region 消息回调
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
            int curPrivateChatRoleId = chatVoiceProxy.data.Get("CurrentPrivateChatRoleId", 0);

            // The text sent is fixed: it is encoded as UTF-8, zlib-compressed, then turned into
            // Base64 so it travels as a string, while content is only logged and stored.
            string strContent = "This is a voice test";
            byte[] be = System.Text.Encoding.UTF8.GetBytes(strContent);
            var compression = ZlibCompress.CompressBytes(be);
            string sContent = System.Convert.ToBase64String(compression);//文字语音转换的文本块
            // Channel 6 needs a private role id; with role id 0 a message is shown and nothing is
            // sent, while other channels always send role id 0.
            if (curChatChannel == 6)
            {
                if (curPrivateChatRoleId == 0)
                {
                    MSG.Instance.Show("No whisper target, unable to send voice");
                    return;
                }

                chatVoiceProxy.Send11017((byte)curChatChannel, curPrivateChatRoleId, 1, sContent);
            }
            else
            {
                chatVoiceProxy.Send11017((byte)curChatChannel, 0, 1, sContent);
            }
        }

        #endregion
    }
}
