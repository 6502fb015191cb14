/*
 * Collects constant resource paths for UI prefabs, grouped by folder prefix. Widgets such as the
 * tip and waiting views pass the same constant both to GetUIGameObject when loading and to
 * DestroyUIGameObject when destroying their UI object. Each path is made of a folder and a prefab
 * name separated by a slash.
 */
namespace Game.Brivotra
{
    public class NxWidgetUrlConfig
    {
        //读取界面
        public const string uiUrlLoadingModel = "UILogin/UILoadingView";

        //登陆界面
        public const string uiUrlLoginModel = "UILogin/UILoginView";

        //创建角色界面
        public const string uiUrlCreateRoleModel = "UILogin/UICreatRole";

        //选择角色界面
        public const string uiUrlSelectView = "UILogin/UISelectRole";

        //复活界面
        public const string uiUrlReliveModel = "UIMainMenu/UIReBornView";

        //增加倒计时与无缝复活界面
        public const string uiUrlCountDownRelive = "UIDungeonArena/UIDungeonArenaReborn";

        //数字动画
        public const string uiUrlArtNum4 = "UIComp/UICompNumber4";
        /// <summary>
        /// Number art variants. The suffix of each constant matches its prefab name, and not every
        /// number has an entry.
        /// </summary>
        public const string uiUrlArtNum2 = "UIComp/UICompNumber2";
        public const string uiUrlArtNum5 = "UIComp/UICompNumber5";
        public const string uiUrlArtNum6 = "UIComp/UICompNumber6";
        public const string uiUrlArtNum7 = "UIComp/UICompNumber7";
        public const string uiUrlArtNum9 = "UIComp/UICompNumber9";
        public const string uiUrlArtNum11 = "UIComp/UICompNumber11";
        //技能
        public const string uiUrlMenuSkill = "UIMainMenu/UIMenuSkillPanel11";

        //Mask
        public const string uiUrlMask = "UIMainMenu/UIMenuMask";
        //MSGText
        public const string uiUrlMSGTextItem = "UICommon/MSGTextItem";
        //Alert
        public const string uiUrlComAlertModel = "UICommon/UIComAlert";
        //Figure
        public const string uiUrlComFigureModel = "UICommon/UIFigureModel";
        //Tips
        public const string uiUrlTips = "UICommon/UIComTips";
        /// <summary>
        /// Used by NxComTitleTips for both loading and destroying its UI object.
        /// </summary>
        public const string uiUrlTitleTips = "UICommon/UIComNameTips";
        /// <summary>
        /// Used by NxComWaitingView for both loading and destroying its UI object.
        /// </summary>
        public const string uiUrlWaitingView = "UICommon/UIWaitingView";

        //地图界面
        public const string uiUrlUISceneFightAvoid = "UIScene/UISceneFightAvoid";

        //场景受伤
        public const string uiUrlSceneHurt = "UINoDepend/UISceneHurt";
      
        /// <summary>
        /// Lives in the UIRole folder, while the skill item below lives in UISkill.
        /// </summary>
        public const string uiUrlSkillModel = "UIRole/UISkillView";
        
        public const string uiUrlSkillItem = "UISkill/UISkillViewItem";
    }
}
