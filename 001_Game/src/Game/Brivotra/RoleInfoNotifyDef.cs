namespace Game.Brivotra
{
    /// <summary>
    /// Notification names for role data events. The power constants map to differently named
    /// strings.
    /// </summary>
    public class RoleInfoNotifyDef
    {
        /// <summary>
        /// 请求服务器发送主角数据
        /// </summary>
        public const string REQUEST_ROLEINFO = "REQUEST_ROLEINFO";

        /// <summary>
        /// 主角数据已加载完毕
        /// </summary>
        public const string ROLE_INFO_LOADED = "ROLE_INFO_LOADED";

        /// <summary>
        /// ChatNet连接成功
        /// </summary>
        public const string ChatNet_Connected = "ChatNet_Connected";

        /// <summary>
        /// 请求体力计时
        /// </summary>
        public const string Request_PowerTime = "Request_TiliTime";

        /// <summary>
        /// 更新体力
        /// </summary>
        public const string Update_PowerTime = "Update_TiliTime";
    }

}
