/*
 * Key strings for a monster's summary data. Several names differ from their strings; for example,
 * intType holds btType.
 */
namespace Game.Brivotra
{
    public class MonSimpleNxDataDef
    {
        public const string intConfigId = "intConfigId";
        public const string strName = "strName";
        public const string intType = "btType";
        public const string intLv = "stLv";
        public const string vec2Position = "vec2Position";
        public const string intBlock = "intBlock";
        public const string intAutoHangup = "btCanHangup";
    }
}
