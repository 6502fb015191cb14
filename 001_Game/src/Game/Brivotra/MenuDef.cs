/*
 * Wires up the main menu. MenuMediator reacts to RoleInfo and MainMenu notifications: it starts
 * MenuDynActivityManager and MainMenuManager once role info has loaded, and it opens or closes the
 * waiting widget on request. MainMenuManager is a lazily created singleton whose menu state lives
 * in the NxData of the proxy registered as MainMenu; that data is seeded with defaults on first
 * access, and ChangeMenuState and ReSetMenuState write the view state and tween flag there.
 * MenuMaskView loads a mask prefab, fades it out when opened and reports the end through endCall.
 * The remaining classes hold keys for panels, preview effects and dynamic activity icons.
 */
using System.Collections;
using System.Collections.Generic;
using PureMVC.Patterns;
using PureMVC.Interfaces;
using UnityEngine;

namespace Game.Brivotra
{
	[ComLoad(ComType.Mediator, "V_PERVASIVE", PriorityLevel.HIGH, "")]
	public partial class MenuMediator : BaseMediator
    {
        private bool m_bAddEvent;
        private bool m_isPlayEnd = true;
        #region Initialize
        public MenuMediator() : base("MenuMediator")
		{

		}

        public override IList<string> ListNotificationInterests()
        {
            IList<string> nts = new List<string>();
            return nts;
        }
        #endregion

        #region HandleView
        /// <summary>
        /// For the two icon-click types the body is cast straight to string, so it must be a string
        /// or null; any other type throws InvalidCastException. FightShow is accepted and does
        /// nothing.
        /// </summary>
        public override void HandleNotification(INotification notification)
        {
            switch (notification.Name)
            {
                case "FightShow":
                    break;
                case "RoleInfo":
                    if ("ROLE_INFO_LOADED" == notification.Type)
                    {
                        // Both managers start only after ROLE_INFO_LOADED. MainMenuManager.Init
                        // reaches the MainMenu proxy's data, so that proxy must be registered by
                        // this point.
                        MenuDynActivityManager.Instance.Init();
                        MainMenuManager.Instance.Init();
                    }
                    break;
                case "MainMenu":
                    {
                        switch (notification.Type)
                        {
                            case MainMenuNotifyDef.OpenSupplyView:
                                OpenSupplyView();
                                break;
                            // Dynamic activity clicks and module icon clicks share one handler,
                            // keyed by the string body.
                            case MainMenuNotifyDef.OnClickDynIcon:
                                OnClickModulesIcon((string)notification.Body);
                                break;
                            case MainMenuNotifyDef.OnClickModulesIcon:
                                OnClickModulesIcon((string)notification.Body);
                                break;
                            case MainMenuNotifyDef.OpenWaitingView:
                                OpenWaitingView();
                                break;
                            case MainMenuNotifyDef.CloseWaitingView:
                                CloseWaitingView();
                                break;
                        }
                    }
                    break;
            }
        }

        private void OpenSupplyView()
        {
        }

        private void OpenWaitingView()
        {
            // Open and close use the same widget name, so a close undoes the last open of
            // NxComWaitingView.
            NxLayout.Instance.OpenWidget(NxUIWidgetNameDef.NxComWaitingView);
        }

        private void CloseWaitingView()
        {
            NxLayout.Instance.CloseWidget(NxUIWidgetNameDef.NxComWaitingView);
        }

        /// <summary>
        /// strKey is compared against the MenuDynActivityDef keys; any key that does not match
        /// falls to default.
        /// </summary>
        private void OnClickModulesIcon(string strKey)
        {
            switch (strKey)
            {
                case MenuDynActivityDef.CaiShenCiFu:
                    break;
                default:
                    break;
            }
        }
        #endregion
    }

    #region 预览类型
    /// <summary>
    /// The preview effect types use 0 to 3 and the dynamic-button flags use 10 and 11, so a value
    /// from one group never equals a value from the other.
    /// </summary>
    public class ModulesPreviewEffetType
    {
        public const int EffectTypeNone = 0; //  没有纹章特效
        public const int EffectTypeOne = 1; //  外绕间隔小纹章特效
        public const int EffectTypeTwo = 2; //  外绕密集小纹章特效
        public const int EffectTypeThree = 3; //  点击最短开启图标指向特效
        //动态按钮是否有特效类型
        public const int intNoneEffect = 10;   //无特效
        public const int intHasEffect = 11;   //有特效
    }
    #endregion

    public partial class MenuMediator
    {
        /// <summary>
        /// Receives the clicked GameObject; MenuRootView holds one of these in m_callback.
        /// </summary>
        public delegate void MenuClickCallback(UnityEngine.GameObject obj);
    }

    public class MainMenuManager
    {
        private static MainMenuManager m_instance;
        /// <summary>
        /// Created on first access and reused after that. The constructor takes no arguments and
        /// does no work, so creating the instance has no side effects.
        /// </summary>
        public static MainMenuManager Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new MainMenuManager();
                }
                return m_instance;
            }
        }

        private NxData m_menuNxdata;
        /// <summary>
        /// On first access this fetches the NxData owned by the MainMenu proxy and seeds it: tween
        /// flag true, view state 1, hide-part false. Later accesses return the cached object
        /// without seeding again. The proxy must be registered first; otherwise proxy is null and
        /// reading its data throws NullReferenceException.
        /// </summary>
        public NxData menuNxdata
        {
            get
            {
                if (m_menuNxdata == null)
                {
                    MainMenuProxy proxy = PureMVC.Patterns.Facade.Instance.RetrieveProxy("MainMenu") as MainMenuProxy;
                    m_menuNxdata = proxy.data;
                    m_menuNxdata.Set(MenuNxdataDef.bTweenMenuState, true);//是否进行面板的缓动动画 
                    m_menuNxdata.Set(MenuNxdataDef.menuViewState, 1);//菜单状态 
                    m_menuNxdata.Set(MenuNxdataDef.bHideMenuPart, false);//是否隐藏菜单的部分区域，比如：小地图 等区域
                }
                return m_menuNxdata;
            }
        }

        /// <summary>
        /// Reads the modulePreviewInfo sub-node through menuNxdata, so the first call here also
        /// triggers the seeding.
        /// </summary>
        public NxData modulePreviewData
        {
            get
            {
                return menuNxdata.face[MenuNxdataDef.modulePreviewInfo];
            }
        }
        //模块开启预览
        /// <summary>
        /// 模块开启预览动画结束回调
        /// </summary>
        public delegate void FunModulePreviewEnd();

        /// <summary>
        /// Runs on ROLE_INFO_LOADED. It clears the preview-in-progress flag and resets the
        /// small-map flag.
        /// </summary>
        public void Init()
        {
            modulePreviewData.Set(ModulePreviewInfoDataDef.bInPreviewState, false);
            menuNxdata.Set(MenuNxdataDef.bHideSmallMap, false); //小地图是否显示
        }

        /// <summary>
        /// A state of 0 toggles between 1 and 2: a stored 2 becomes 1 and any other stored value
        /// becomes 2. For example, a stored 1 with state 0 gives 2. A nonzero state replaces the
        /// stored one outright. If state already equals the stored value, nothing is written, not
        /// even playTween. The tween flag is stored before the view state, so it is already in
        /// place when the state changes.
        /// </summary>
        public void ChangeMenuState(int state = 0, bool playTween = true)
        {
            int menuViewState = menuNxdata.Get(MenuNxdataDef.menuViewState, 0);
            if (state != menuViewState)
            {
                if (state == 0)
                {
                    menuViewState = menuViewState != 2 ? 2 : 1;
                }
                else
                {
                    menuViewState = state;
                }
                menuNxdata.Set(MenuNxdataDef.bTweenMenuState, playTween);
                menuNxdata.Set(MenuNxdataDef.menuViewState, menuViewState);
            }
        }
        /// <summary>
        /// Writes, unconditionally, the same tween flag and view state that menuNxdata seeds.
        /// </summary>
        public void ReSetMenuState()
        {
            menuNxdata.Set(MenuNxdataDef.bTweenMenuState, true);
            menuNxdata.Set(MenuNxdataDef.menuViewState, 1);
        }
    }

    /// <summary>
    /// Registered as MainMenu, which is the name MainMenuManager.menuNxdata looks up. It loads no
    /// config of its own.
    /// </summary>
    [ComLoad(ComType.Proxy, "V_PERVASIVE", PriorityLevel.HIGH, "")]
    public class MainMenuProxy : SerializeProxy
    {
        int m_intLoadedCount = 0;

        public MainMenuProxy()
            : base("MainMenu")
        {

        }
        protected override void OnLoadConfig()
        {
            
        }
    }

    /// <summary>
    /// OnOpen uses gv and m_panel, which are set in OnLoad's callback, so that callback must have
    /// run before OnOpen. Step(1) reports the single load step declared by SetStepCount(1).
    /// </summary>
    public class MenuMaskView : NxBasicWidget
    {
        public System.Action endCall;

        EventDelegate m_func;
        float m_fltTo = 1.0f;
        float m_fltFrom = 0.0f;
        /// <summary>
        /// The fade length in seconds for OnOpen; OnTweenEnd1 uses 0.2 s less, together with
        /// m_fltFrom and m_fltTo.
        /// </summary>
        float m_fltTime = 2.0f;

        UIPanel m_panel;
        protected override void OnLoad()
        {
            this.SetStepCount(1);
            UIModelManager.Instance.GetUIGameObject("UIMainMenu/UIMenuMask",
                delegate(GameObject obj, object data)
                {
                    gv = obj;
                    m_panel = UtilsGameObj.CheckComponent<UIPanel>(gv);
                    m_func = new EventDelegate(OnTweenEnd);
                    Step(1);
                }, null, true, "UIPrefabs/{0}");
        }
        protected override void OnDestroy()
        {
            UIModelManager.Instance.DestroyUIGameObject("UIMainMenu/UIMenuMask", gv);
        }

        protected override void OnOpen()
        {
            int depth = nextPanelDepth;
            m_panel.depth = depth;
            gv.SetActive(true);
            // Begin targets alpha 0 over m_fltTime (2 s). The panel alpha, from and value are then
            // forced to 1, so the fade starts fully opaque. The curve runs from (0,0) with tangent
            // 0 to (1,1) with tangent 2, so the fade starts slowly and speeds up toward the end.
            TweenAlpha ta = TweenAlpha.Begin(gv, m_fltTime, 0f);
            m_panel.alpha = 1.0f;
            ta.from = 1.0f;
            ta.value = 1;
            ta.animationCurve = new AnimationCurve(new Keyframe(0, 0, 0, 0), new Keyframe(1f, 1f, 2, 2));
            m_func = new EventDelegate(OnTweenEnd);
            // A new EventDelegate is created on each open and attached as the finish callback.
            ta.SetOnFinished(m_func);
        }

        protected override void OnClose()
        {
            // Closes the same MaskEffect widget that OnTweenEnd closes, then hides this object.
            NxLayout.Instance.CloseWidget(NxUIWidgetNameDef.MaskEffect);
            gv.SetActive(false);
        }

        void OnTweenEnd1()
        {
            // Fades from m_fltFrom 0 to m_fltTo 1 over m_fltTime - 0.2 = 1.8 s, using the same
            // curve as OnOpen.
            TweenAlpha ta = TweenAlpha.Begin(gv, m_fltTime - 0.2f, m_fltTo);
            ta.animationCurve = new AnimationCurve(new Keyframe(0, 0, 0, 0), new Keyframe(1f, 1f, 2, 2)); 
            ta.from = m_fltFrom;
            m_func = new EventDelegate(OnTweenEnd); 
            ta.SetOnFinished(m_func);
        }

        void OnTweenEnd()
        {
            // Detaches this delegate from the tweener that just finished, so it does not fire
            // again if that tweener runs later. endCall is optional and is skipped when null.
            UITweener.current.RemoveOnFinished(m_func);
            NxLayout.Instance.CloseWidget(NxUIWidgetNameDef.MaskEffect);
            if (endCall != null)
            {
                endCall(); 
            }  
        }
    }

    public class MenuRootView : NxBasicWidget
    {
        #region 层级命名
        /// <summary>
        /// These panel names are static fields, not constants, so they can be reassigned at run
        /// time.
        /// </summary>
        public static string topPanel = "topPanel";                    //top
        public static string leftTopPanel = "leftTopPanel";            //leftTop
        public static string leftBottomPanel = "leftBottomPanel";      //LeftBottom
        public static string bottomPanel = "bottomPanel";              //bottom
        public static string rightTopPanel = "rightTopPanel";          //rightTop
        public static string rightBottomPanel = "rightBottomPanel";    //rightBottom
        public static string centerPanel = "centerPanel";              //center
        #endregion
        public MenuMediator.MenuClickCallback m_callback = null;
    }
    /// <summary>
    /// Keys for dynamic activity icons, matched against click bodies in
    /// MenuMediator.OnClickModulesIcon. FirstCharge and dynFirstCharge share the value
    /// dynFirstCharge, so they cannot both be case labels in one switch. dynBox, dynvip and dynShop
    /// do not start with the dyn prefix.
    /// </summary>
    public class MenuDynActivityDef
    {
        public const string fuli = "dynfuli";                                   //福利大厅
        public const string richang = "dynrichang";                           //右上日常任务图标
        public const string dungeonOut = "dyndungeonOut";                          //副本出口
        public const string TimingTask = "dynTimingTask";                          //整点活动
        public const string Zodiac = "dynZodiac";                                    //十二生肖
        public const string CaiShenCiFu = "dynCaiShenCiFu";                            //财神赐福
        public const string dynGuildBoss = "dynGuildBoss";                     //军团BOSS
        public const string dynGuildDungeon = "dynGuildDungeon";                   //团队副本
        public const string GuildBatttle = "dynGuildBattle";                       //军团战
        public const string MarryEnter = "dynMarryEnter";                          //婚礼进场
        public const string MarryInvite = "dynMarryInvite";                          //帮好友结婚
        public const string Arena_3v3 = "dynArena3v3";                          //3v3
        public const string Arena = "dynArena";                          //天梯竞技
        public const string Arena_att_city = "dynArenaAttCity";                          //攻城略地
        public const string ServerActivity = "dynActivity";                          //活动副本
        public const string LevelShop = "dynLvShop";                          //等级商店
        public const string Arena_1v1 = "dyn1v1";                          //1v1
        public const string Arena_collect = "dyncollect";                          //镖局
        public const string FirstCharge = "dynFirstCharge";                          //首冲
        public const string DynAllrank = "dynAllrank";                          //排行榜
        public const string dynDailyActivity = "dynDailyActivity";              //每日活动
        public const string dyn14Days = "dyn14Days";                             //14日活动
        public const string dynLeijichongzhi = "dynLeijichongzhi";                //冲值有礼
        public const string dynConveyDouble = "dynConveyDouble";                    //2倍护送
        public const string dynCampDouble = "dynCampDouble";                        //2倍抢占
        public const string dynFirstCharge = "dynFirstCharge";                       //首冲
        public const string dynBox = "cangbaoge";              //藏宝阁
        public const string dynvip = "vip";                          //VIP
        public const string dynShop = "shangcheng";  //商城
    }
}
