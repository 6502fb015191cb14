namespace Game.Brivotra
{
    /// <summary>
    /// Values for a chat message's content type; Voice (6) is what voice messages are tagged with
    /// when added to chat.
    /// </summary>
    public class ChatContentType
    {
        public const int Normal = 1;    //普通聊天
        public const int Coordinate = 2;//坐标
        public const int Goods = 3;    //物品
        public const int Red_packet = 4;//红包
        public const int Redirect = 5;  //跳转
        public const int Voice = 6;     //语音
    }

    /// <summary>
    /// 聊天频道
    /// </summary>
    public class ChatChannel
    {
        public const int General = 0;    //普通
        public const int World = 1;      //世界
        public const int System = 2;     //系统
        public const int Guild  = 3;     //仙盟
        public const int Camp = 4;       //阵营
        public const int Team = 5;       //队伍
        public const int Private = 6;    //私聊
        public const int Horn = 7;       //喇叭
    }
}
