namespace Game.Brivotra
{
    /// <summary>
    /// 登陆模块用的通知定义
    /// </summary>
    public class LoginNotifyDef
    {
        /// <summary>
        /// Service启动开始
        /// </summary>
        public const string START_LOADLOGINSCENE = "START_LOADLOGINSCENE";
        /// <summary>
        /// 创角场景加载
        /// </summary>
        public const string LOAD_CREATEROLESCENE = "LOAD_CREATEROLESCENE";
        /// <summary>
        /// 请求加载选角界面
        /// </summary>
        public const string Load_SELECTROLESCENE = "Load_SELECTROLESCENE";


        /// <summary>
        /// 打开创角界面(lua)
        /// </summary>
        public const string OPEN_CREATEROLEVIEW = "OPEN_CREATEROLEVIEW";

        /// <summary>
        /// 请求游戏平台线路连接 数据在Lua中
        /// </summary>
        public const string RquestPlatformConnect = "RquestPlatformConnect";
        /// <summary>
        /// Listeners, including Lua ones, match these values as exact strings, so the "Rquest"
        /// spelling must be kept. Several values differ from their constant names, such as
        /// SocketException, whose value is "SocketExption".
        /// </summary>
        public const string RquestSDKConnectGameSocket = "RquestSDKConnectGameSocket";
        /// <summary>
        /// 请求游戏逻辑socket连接
        /// </summary>
        public const string RquestConnectGameSocket = "RquestConnectGameSocket";
        /// <summary>
        /// 请求聊天socket连接
        /// </summary>
        public const string RequestConnetChatLine = "RequestConnetChatLine";
        /// <summary>
        /// 连接游戏服逻辑Socket完成
        /// </summary>
        public const string GameSocketConneted = "GameSocketConneted";
        /// <summary>
        /// 接收返回10008
        /// </summary>
        public const string Back10008 = "Back10008";
        /// <summary>
        /// 接收到返回服务器列表协议消息
        /// </summary>
        public const string ServerListReturn = "ServerListReturn";
        /// <summary>
        /// 游戏中重新登录游戏UI
        /// </summary>
        public const string ReConnectGame = "ReConnectGame";
        /// <summary>
        /// 网络异常
        /// </summary>
        public const string SocketException = "SocketExption";
        /// <summary>
        /// 重新返回到登录状态
        /// </summary>
        public const string RebackLogin = "RebackLogin";
        /// <summary>
        /// 登陆SDK或者改为自定义账号登陆
        /// </summary>
        public const string LoginSDK = "LoginSDK";
        /// <summary>
        /// Asks for the public notice to be opened. The value equals the constant name, and
        /// listeners registered by string must use it exactly.
        /// </summary>
        public const string OpenPublicNotice = "OpenPublicNotice";

        /// <summary>
        /// 接受更新角色信息
        /// </summary>
        public const string UpdateRoleListInfos = "UpdateRoleListInfos";


        //相关模块之间通知
        /// <summary>
        /// 打开创角色界面(C#发送给lua)
        /// </summary>
        public const string LOAD_CREATEROLESCENEToLua = "LOAD_CREATEROLESCENEToLua";
        /// <summary>
        /// 选角界面点击了选择角色的按钮
        /// </summary>
        public const string SelectRoleEnterGame = "SelectRoleEnterGame";
        /// <summary>
        /// 创角界面点击选择角色
        /// </summary>
        public const string CreateRoleEnterGame = "CreateRoleEnterGame";

    #region 协议
        /// <summary>
        /// 请求协议/9个玩家20007, 9个怪物&NPC 20021
        /// </summary>
        public const string RequestPt10000StateChange = "RequestPt10000StateChange";
    #endregion

        /// <summary>
        /// socket连接中
        /// </summary>
        public const string ConnectSocket = "ConnectSocket";
        /// <summary>
        /// 开始发送登陆协议
        /// </summary>
        public const string ConnectedLogin = "ConnectedLogin";
    }
}
