using System.Collections.Generic;

namespace Game.Brivotra
{
    /// <summary>
    /// 服务器分区
    /// </summary>
    public class LoginSerZone
    {
        /// <summary>
        /// 分区名
        /// </summary>
        public string name;
        /// <summary>
        /// 服务器列表
        /// </summary>
        public List<LoginSerInfo> list = new List<LoginSerInfo>();
    }

    /// <summary>
    /// 真实服务器
    /// </summary>
    public class LoginSerInfo
    {
        /// <summary>
        /// 区服id号
        /// </summary>
        public string platform;
        public string charge;
        public string autoId;
        /// <summary>
        /// servId is the only numeric id here, while platform and autoId are strings.
        /// </summary>
        public int servId;
        /// <summary>
        /// 服务器标识
        /// </summary>
        public string sSign;
        /// <summary>
        /// 服务器名
        /// </summary>
        public string name;
        /// <summary>
        /// 状态（0维护中，1飞畅，2繁忙，3爆满，4新服）
        /// (提示错误，维护，推荐，拥挤，爆满，新开，停开)
        /// </summary>
        public int status;
        /// <summary>
        /// 服务器域名
        /// </summary>
        public string domain;
        /// <summary>
        /// 端口号
        /// </summary>
        public int port;
        /// <summary>
        /// Per-server ticket as delivered with the server list.
        /// </summary>
        public string ticket;
        /// <summary>
        /// 服务器推荐类型（0无，1推荐，2剩余不多）
        /// </summary>
        public int typeStatus;
        /// <summary>
        /// 文字备注说明
        /// </summary>
        public string remark;
        /// <summary>
        /// 该服务器上的角色信息
        /// </summary>
        public LoginSerPlayerInfo playerInfo;
    }

    /// <summary>
    /// 服务器上的角色信息
    /// </summary>
    public class LoginSerPlayerInfo
    {
        /// <summary>
        /// Every field is a string, player_id included, whereas ChargeManager reads the role id
        /// from role info as an int.
        /// </summary>
        public string player_id;
        public string nickname;
        public string sex;
        public string career;
    }
}
