/*
 * Key strings for map data: raw map data, map config, server line count and hidden server lines.
 */
namespace Game.Brivotra
{
    public class MapNxDataDef : BasicNxdataDef
    {
        public static string strMapData = "strMapData";
        public const string voMapConfig = "voMapConfig";
        public const string intServerLineCount = "intServerLineCount";			// 分线已经标记到该属性上

        public const string arrHideServerLine = "arrHideServerLine";            //隐藏服务器分线
    }
}
