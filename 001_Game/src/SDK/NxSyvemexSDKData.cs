using SDK;

namespace SDK
{
    /// <summary>
    /// 角色信息数据.
    /// </summary>
    public class SDKRoleData
    {
        /// <summary>
        /// These are the values for SDKRoleData.type. They are strings, not numbers, so compare
        /// them as text.
        /// </summary>
        public const string createRole = "1";   // 创建角色(上传到SDK)
        public const string levelUp = "2";      // 角色升级(上传到SDK)
        public const string enterGame = "3";    // 角色进入游戏(上传到SDK) 

        /// <summary>
        /// All role fields are strings, including numeric ones such as level and vip.
        /// </summary>
        public string balance;					// 充值余额
        public string channel;					// 渠道号 如374 
        public string level;					// 角色等级
        public string mountName;				// 坐骑名称
        public string guildName;				// 帮派名称
        public string roleId;					// 角色ID
        public string roleName;					// 角色名称
        public string serverId;					// 区服ID
        public string sex;						// 角色性别 0女 1男
        public string sword;					// 战斗力
        public string type;					    // 上传类型 对上述类型定义
        // 创建角色     1
        // 角色升级     2
        // 角色进入游戏  3
        public string vip;						// VIP角色的VIP等级
        public string timeStamp;                // 操作事件时间戳
        public string serverName;               // 服务器名字
        public string ext;                      // 扩展字段(需要和sdk协商给出,之后回来)
    }

    /// <summary>
    /// 支付数据
    /// </summary>
    public class SDKPayData
    {
        public string orderId;
        public string goodsName;
        /// <summary>
        /// amount is the only numeric field. The other fields are sent as text.
        /// </summary>
        public long amount;
        public string serverId;
        public string roleName;
        public string roleLv;
        /// <summary>
        /// Defaults to true. extension defaults to an empty string, not null.
        /// </summary>
        public bool isFixed = true;
        public string extension = string.Empty;
    }
}
