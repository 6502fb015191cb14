/*
 * Bridges chat voice traffic: it sends voice clips and clip requests to the server, and handles
 * the two replies registered in its constructor. On11017 passes successful voice messages to
 * ChatVoiceManager.OnVoiceChat or shows an error. On11018 decodes a requested clip, saves it as
 * /tmp/voice_{id}.amr and plays it. The three chat-entry methods pass their arguments on through
 * Request under their own method names.
 */
using System;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using UnityEngine;

namespace Game.Brivotra
{
    /// <summary>
    /// 聊天语音
    /// </summary>
    public class ChatVoiceProxy : SerializeProxy
    {
        public ChatVoiceProxy()
            : base(AppFacade.ChatVoice)
        {
            // Each server message id is paired with its handler and with the type its payload is
            // read as.
            AddProto(11017, On11017, typeof(PtS11017));
            AddProto(11018, On11018, typeof(PtS11018));
        }

        public void AddToChat(int channel, string content, int contentType, int id, string name, int lv, int vip, int diamVip, int camp, int career, int sex, string image)
        {
            this.Request("AddToChat", channel, content, contentType, id, name, lv, vip, diamVip, camp, career, sex, image);
        }

        public void AddToPrivateChat(int channel, string content, int contentType, int id, string name, int lv, int vip, int diamVip, int camp, int career, int sex, string image)
        {
            this.Request("AddToPrivateChat", channel, content, contentType, id, name, lv, vip, diamVip, camp, career, sex, image);
        }

        public void AddNativePrivateChat(int channel, string content, int contentType, int otherRoleId)
        {
            this.Request("AddNativePrivateChat", channel, content, contentType, otherRoleId);
        }

        public void Send11017(byte channel, int roleId, byte time, string voice)
        {
            PtC11017 msg = new PtC11017();
            msg.channel = channel;
            msg.roleId = roleId;
            msg.time = time;
            msg.voice = voice;
            SendChatMessage(11017, msg);
        }

        void On11017(object obj)
        {
            PtS11017 msg = obj as PtS11017;
            // result 1 is a delivered voice and 7 shows the offline message; any other value shows
            // a generic error.
            if (msg.result == 1)
            {
                ChatVoiceManager.Instance.OnVoiceChat(msg);
            }
            else if (msg.result == 7)
            {
                MSG.Instance.Show("Opponent offline");
            }
            else
            {
                MSG.Instance.Show("Error sending voice");
            }
        }

        public void Send11018(int roleId, int voiceId)
        {
            PtC11018 msg = new PtC11018();
            msg.roleid = roleId;
            msg.voiceId = voiceId;
            SendChatMessage(11018, msg);
        }
        void On11018(object obj)
        {
            PtS11018 msg = obj as PtS11018;

            // Reverses UploadRecordVoice: Base64 decode first, then zlib decompress.
            byte[] bytes = Convert.FromBase64String(msg.voice);
            byte[] _decompressionBytes = ZlibCompress.DecompressBytes(bytes);

            string path_file = string.Format("/tmp/voice_{0}.amr",msg.voiceId);
            if(Application.platform == RuntimePlatform.IPhonePlayer)
            {
                path_file = string.Format("/tmp/voice_{0}.amr",msg.voiceId);
            }
            else if(Application.platform == RuntimePlatform.Android)
            {
                path_file = string.Format("/tmp/voice_{0}.amr",msg.voiceId);
            }
            
            string absPath = Application.persistentDataPath + "/tmp/";
            int fileCount = FileTools.GetDirectoryFilesNum(absPath);
            // Once the folder holds more than 500 files, it is deleted before saving, so earlier
            // clips must be fetched again.
            if( fileCount > 500 )
            {
                FileTools.deleteDirectory(absPath, true);
            }
            // Saved under the same relative name Download_Voice_Data checks, so a later replay of
            // this voiceId uses the saved file.
            PhoneTools.Instance.SaveFile(path_file, _decompressionBytes);

            ChatVoiceManager.Instance.PlayVoice(path_file, msg.time);
        }
    }
}
