/*
 * Key strings for a character's mount data: riding state, resource, figure, and the upgrade,
 * foster and advance flags, plus config id, display id, model id and status. The first six are
 * static fields and can be reassigned; the last four are constants.
 */
namespace Game.Brivotra
{
    public class MountNxDataDef
    {
        public static string bHorseState = "bHorseState";
        public static string strMountRes = "strMountRes";
        public static string intMountFigure = "intMountFigure";
        public static string bCanUpgrade = "bCanUpgrade";
        public static string bCanFoster = "bCanFoster";
        public static string bCanAdvance = "bCanAdvance";

        public const string intMountId = "intMountId";		//坐骑配置ID
        public const string intMountShowId = "intMountShowId";		//坐骑显示ID
        public const string strMountResId = "strMountResId";		//坐骑模型ID
        public const string intMountStatus = "intMountStatus";		//坐骑状态
    }
}
