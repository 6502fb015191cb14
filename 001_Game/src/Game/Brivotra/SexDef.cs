namespace Game.Brivotra
{
    /// <summary>
    /// Sex values start at 1, so a 0 that was left out of the message is never read as a valid sex.
    /// </summary>
    public class SexDef
    {
        public const int male = 1;      // 雄==男， 值从1开始!  protobuf_32字段为0值时无返回。
        public const int female = 2;    //雌==女
    }
}
