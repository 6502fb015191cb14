/*
 * Key strings for a dropped item's data, added to the shared sprite keys: uid, config id, count,
 * lucky player, platform and server.
 */
namespace Game.Brivotra
{
    public class DropSpriteNxDataDef : SpriteNxdataDef
    {
        public static string intUid = "intUid";
        public static string intConfigId = "intConfigId";
        public static string intNum = "intNum";    // 数量
        public static string intRoleId = "intRoleId";          // 幸运玩家id
        public static string strPlatform = "strPlatform";		 //运营平台
        /// <summary>
        /// The field is named stServerId, but the key string it holds is intServerId.
        /// </summary>
        public static string stServerId = "intServerId";         //区服ID
    }
}
