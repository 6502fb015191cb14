/*
 * Keys for chat voice data; UploadRecordVoice reads ChatVoiceInfo from the proxy as "length,path".
 */
using UnityEngine;

namespace Game.Brivotra
{
    public class ChatVoiceNameDef
    {
        public const string ChatVoiceInfo = "ChatVoiceInfo";    //聊天的时候录音的编号
        public const string CurrentChatChannel = "CurrentChatChannel"; //当前频道
        public const string CurrentPrivateChatRoleId = "CurrentPrivateChatRoleId"; //当前私聊角色ID
    }
}
