namespace Game.Brivotra
{
    /// <summary>
    /// Keys read from and written to the role's basic data. intFaQiStatus maps to a different
    /// string, intFlyFaQiStatus, so look up by the constant rather than by the field name.
    /// </summary>
    public class RoleExteriorNxDataDef
    {
        /// <summary>
        /// 坐骑资源ID
        /// </summary>
        public const string strMountRes = "strMountRes";

        /// <summary>
        /// 宠物资源ID
        /// </summary>
        public const string strPetRes = "strPetRes";

        /// <summary>
        /// 翅膀资源ID
        /// </summary>
        public const string strWingRes = "strWingRes";

        /// <summary>
        /// 飞行法器资源ID
        /// </summary>
        public const string strFlyFaQiResId = "strFlyFaQiResId";

        /// <summary>
        /// 法宝资源ID
        /// </summary>
        public const string strMagicTreasureRes = "strMagicTreasureRes";

        /// <summary>
        /// 仙子资源ID
        /// </summary>
        public const string strXianziRes = "strXianziRes";

        /// <summary>
        /// 神兵资源ID
        /// </summary>
        public const string strShenbingRes = "strShenbingRes";

        /// <summary>
        /// 仙翼资源ID
        /// </summary>
        public const string strXianYiRes = "strXianYiRes";

        /// <summary>
        /// 仙武资源ID
        /// </summary>
        public const string strXianWuRes = "strXianWuRes";

        /// <summary>
        /// 仙年资源ID
        /// </summary>
        public const string strXianNianRes = "strXianNianRes";

        /// <summary>
        /// 坐骑状态
        /// </summary>
        public const string intMountStatus = "intMountStatus";

        /// <summary>
        /// 神木状态
        /// </summary>
        public const string intFaQiStatus = "intFlyFaQiStatus";
    }
}
