/*
 * Holds the Type strings carried by MainMenu notifications. MenuMediator switches on them to open
 * or close the supply and waiting views and to route menu icon clicks.
 */
namespace Game.Brivotra
{
    #region MainMenuNotifyDef
    /// <summary>
    /// Each value equals its field name. Handlers match these by exact string, so a type whose text
    /// differs in case or spelling is ignored. OnClickDynIcon and OnClickModulesIcon both reach the
    /// same handler in MenuMediator.
    /// </summary>
    public class MainMenuNotifyDef
    {
        // 打开密技      任意值      任意值
        public const string OPEN_MIJIVIEW = "OPEN_MIJIVIEW";
        // 打开复活界面     任意值      任意值
        public const string Open_reliveView = "Open_reliveView";
        // 打开技能升级界面     任意值      任意值
        public const string Open_skillUpView = "Open_skillUpView";
        // 打开自动补充界面        任意值      任意值
        public const string OpenSupplyView = "OpenSupplyView";
        // 打开社交界面        任意值      任意值
        public const string Open_sociaView = "Open_sociaView";
        // 打开新手界面        任意值      任意值
        public const string Open_xinfaView = "Open_xinfaView";    
        //打开与战斗目标信息栏显隐
        public const string Show_fightTargetInfo = "Show_fightTargetInfo";
        //主菜单活动按钮点击回调
        public const string OnClickDynIcon = "OnClickDynIcon";
        //主菜单模块开启预览按钮点击回调
        public const string OnClickModulesIcon = "OnClickModulesIcon";
        //模块纹章预览动画结束回调
        public const string ModulePreviewItenActionEnd = "ModulePreviewItenActionEnd";
        //右上主角头像、聊天按钮点击回调
        public const string OnChatHeadIconClick = "OnChatHeadIconClick";
        //打开请稍后界面
        public const string OpenWaitingView = "OpenWaitingView";
        //关闭请稍后界面
        public const string CloseWaitingView = "CloseWaitingView";
        //长时间显示奖励面板
        public const string ShowRewardTips = "ShowRewardTips";
        //关闭上一个打开了的ModuleProxy
        public const string CloseLastViewProxy = "CloseLastViewProxy";
    }
    #endregion
}
