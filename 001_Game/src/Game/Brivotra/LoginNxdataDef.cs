namespace Game.Brivotra
{
    /// <summary>
    /// 登陆场景用到的Nxdata
    /// </summary>
    public class LoginNxdataDef
    {
        /// <summary>
        /// 全服的复杂服务器列表信息（NxListData）
        /// </summary>
        public const string Serverinfo = "Serverinfo";
        /// <summary>
        /// 当前选择的服务器分区(LoginSerZone)
        /// </summary>
        public const string Curr_select_zone = "Curr_select_zone";
        /// <summary>
        /// 当前选择的真实服务器(LoginSerInfo)
        /// </summary>
        public const string Curr_select_server = "Curr_select_server";
    }
}
