using System.Collections.Generic;

namespace Game.Brivotra
{
    /// <summary>
    /// 服务器登陆数据信息
    /// </summary>
    public class ServerData
    {
        /// <summary>
        /// 登陆账号
        /// </summary>
        public string account;
        /// <summary>
        /// 上一次登陆服务器
        /// </summary>
        public int lastSrvId;
        public string lastSign;
        public string lastPlatform; 
        public string inner;
        /// <summary>
        /// 服务器列表
        /// </summary>
        public List<LoginSerInfo> server = new List<LoginSerInfo>();
    }

    /// <summary>
    /// 服务器验证数据
    /// </summary>
    public class ServerInfo
    {
        /// <summary>
        /// code is text, matching how the other web replies compare codes as strings.
        /// </summary>
        public string code;
        public string msg;
        /// <summary>
        /// data and its server list are created up front, so a new ServerInfo never has a null data
        /// object or list.
        /// </summary>
        public ServerData data = new ServerData();
    }
}
