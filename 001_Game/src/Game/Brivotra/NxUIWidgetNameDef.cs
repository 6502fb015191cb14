// Nx UI 界面名称定义.


namespace Game.Brivotra
{
    /// <summary>
    /// Every member is a public string. Most are static fields that any code can reassign at run
    /// time. The const ones are fixed at compile time, copied into each assembly that reads them,
    /// and are the only ones usable as switch case labels.
    /// </summary>
    public class NxUIWidgetNameDef
    {
        //##asset rule name="NxUIWidgetNameDef" match="__explore__/(ui/\w+/\w+)/?(\w+)?/?(.*)?/?(.*).unity3d" trim="Assets/Resources/"

        public static string LoadingWidget = "LoadingWidget";
        /// <summary>
        /// Like many entries here, the value repeats the field name exactly. Where the two differ
        /// below, code that reads the field gets the value, so names coming from elsewhere must be
        /// compared with the value.
        /// </summary>
        public static string LoginWidget = "LoginWidget";
        public static string CreatRoleWidget = "CreatRoleWidget";
        public static string SelectRoleWidget = "SelectRoleWidget";
        public static string SystemTips = "SystemTips";
        public static string DebugWidget = "DebugWidget";
        public static string AlertWidget = "AlertWidget";
        public static string TipWidget = "TipWidget";
        public static string TitleTipWidget = "TitleTipWidget";
        public static string NxComWaitingView = "NxComWaitingView";

        // 对话框
        public static string NpcDialog = "NpcDialog";
        //图鉴系统
        public static string Handbook = "Handbook";
        public static string Handbook_book = "Handbook_book";
        /// <summary>
        /// The field name is upper case but the value is mixed case. String == in C# is
        /// case-sensitive, so only "Handbook_rune" with exactly this casing matches.
        /// </summary>
        public static string  HANKBOOK_RUNE = "Handbook_rune";
        /// <summary>
        /// Unlike the field above, this value keeps the upper-case spelling of the name.
        /// </summary>
        public static string HANKBOOK_RUNE_INFO = "HANKBOOK_RUNE_INFO";

        public static string HandbookMainView = "HandbookMainView";
        public static string HandbookTabView = "HandbookTabView";
        public static string HandbookBaseView = "HandbookBaseView";
        public static string HandbookRuneView = "HandbookRuneView";

        //三生三世
        public static string Dungeon_juqing = "Dungeon_juqing";
        //副本_精力
        public static string Dungeon_jingli = "Dungeon_jingli";
        //副本_组队
        public static string Dungeon_team = "Dungeon_team";
        //副本_竞技场
        public static string Dungeon_arena = "Dungeon_arena";
        //副本_闯关
        public static string Dungeon_pass = "Dungeon_chuangguan";
        //副本_闯关
        public static string Dungeon_travel = "Dungeon_travel";

        public static string DungeonTravelTitleView = "DungeonTravelTitleView";

        public static string Dungeon_single = "Dungeon_single";

        //副本_竞技场复活
        public static string DungeonArenaRebornView = "DungeonArenaRebornView";

        //副本_竞技场结算
        public static string DungeonAccount = "DungeonAccount";

        public static string DungeonArenaRewardView = "DungeonArenaRewardView";

        public static string DungeonArenaTitleView = "DungeonArenaTitleView";


        public static string DungeonJqHangup = "DungeonJqHangup";

        public static string DungeonStorage = "DungeonStorage";

        public static string DungeonJlStatis = "DungeonJlStatis";

        public static string DungeonTravelAccount = "DungeonTravelAccount";

        /// <summary>
        /// This is a separate value from DungeonTravelAccount; the trailing 2 is part of the
        /// string, so the two never compare equal.
        /// </summary>
        public static string DungeonTravelAccount2 = "DungeonTravelAccount2";

        public static string DungeonTowerStatis = "DungeonTowerStatis";

        public static string DungeonTeamAccount = "DungeonTeamAccount";

        public static string DungeonPassAccount = "DungeonPassAccount";

        public static string DungeonPassStatis = "DungeonPassStatis";

        public static string DungeonKingRush = "DungeonKingRush";

        public static string DungeonJlAccount = "DungeonJlAccount";

        public static string DungeonJqStatis = "DungeonJqStatis";

        public static string DungeonJqAccount = "DungeonJqAccount";

        /// <summary>
        /// The value uses "Kingrush", while DungeonKingRush above uses "KingRush". Because
        /// comparisons are case-sensitive, the two spellings are never interchangeable.
        /// </summary>
        public static string DungeonKingrushUp = "DungeonKingrushUp";

        public static string Dungeon_couple = "Dungeon_couple";
        //单人副本

        public static string Dungeon_SingleInside = "Dungeon_SingleInside";

        public static string Dungeon_SingleAccount = "Dungeon_SingleAccount";

        public static string DungeonArenaCombatView = "DungeonArenaCombatView";

        public static string SceneShotView = "SceneShotView";

        public static string SpriteShowHurtView = "SpriteShowHurtView";
        //(*civ)
        //##asset rule match="__explore__/Civ_Fix/(ui/\w+/\w+)" name="$1"
        // menu
        public static string MenuReconnectAlert = "MenuReconnectAlert";
        public static string MaskEffect = "MaskEffect";
        public static string ScreenClickWidget = "ScreenClickWidget";
        /// <summary>
        /// The value has a View suffix that the field name lacks. Code that matches a name taken
        /// from data must compare it with "MenuRootView".
        /// </summary>
        public static string MenuRoot = "MenuRootView";
        public static string MenuRoleHead = "MenuRoleHead";
        public static string MenuShowMenuView = "MenuShowMenuView";
        public static string MenuTaskTeam = "MenuTaskTeam";
        public static string MenuOperation = "MenuOperation";
        public static string MenuModules = "MenuModules";
        public static string MenuSkill = "MenuSkill";
        public static string MenuSmallMap = "MenuSmallMap";
        public static string MenuChatPop = "MenuChatPop";
        public static string MenuDynActivity = "MenuDynActivity";
        public static string MenuRebornWidget = "MenuRebornWidget";
        public static string MenuCountDownRebornWidget = "MenuCountDownRebornWidget";
        /// <summary>
        /// The field and value differ: reading MenuTargetInfoWidget gives "MenuTargetView".
        /// </summary>
        public static string MenuTargetInfoWidget = "MenuTargetView";
        public static string MenuSitdownView = "MenuSitdownView";
        /// <summary>
        /// The field and value share the spelling "CapabilityWidtet", so any string match must use
        /// exactly that text.
        /// </summary>
        public static string CapabilityWidtet = "CapabilityWidtet"; //战力提升
        public static string MessageWidget = "MessageWidget";   //战斗信息，经验，金币，获得物品

        public static string ModulePreviewAction = "ModulePreviewAction";

        public static string MenuPreviewView = "MenuPreviewView";
        /// <summary>
        /// The value is spelled "MapVidget", and anything that matches by string must use that
        /// exact spelling.
        /// </summary>
        public static string MapWidget = "MapVidget";

        //人物变身
        public static string MenuTransFigureTips="MenuTransFigureTips";

        // 任务
        public static string TimingTask = "TimingTask";
        public static string MissionTask = "MissionTask";
        public static string ChooseRealmTask = "ChooseRealmTask";
        public static string ConveyTask = "ConveyTask";
        public static string LingzhuTask = "LingzhuTask";
        public static string RealmTask = "RealmTask";
        public static string RealmTaskTip = "RealmTaskTip";
        public static string GuildTask = "GuildTask";

        // 社交
        public static string SocialTabWiget = "SocialTabWidget";
        /// <summary>
        /// The tab entry just above is named SocialTabWiget but holds "SocialTabWidget", so
        /// references in code use the field name as spelled, while string matches use the value.
        /// </summary>
        public static string Social_master = "Social_master";

        // 红包
        public static string Send_red_packet = "Send_red_packet";                  // 发新年红包
        public static string Red_packet_info_list = "Red_packet_info_list";        // 新年红包详情
        public static string RED_PACKET_UPGRADE_SEND = "Red_Packet_Upgrade_Send";  // 发升级红包
        /// <summary>
        /// Values in this group mix their casing: this one ends in lower-case "receive", the one
        /// above uses "Send", and the next is all upper case, so each must be matched exactly.
        /// </summary>
        public static string RED_PACKET_UPGRADE_RECEIVE = "Red_Packet_Upgrade_receive"; // 收升级红包
        public static string RED_PACKET_FREE_SEND = "RED_PACKET_FREE_SEND";          // 发自由红包


        // team
        public static string TeamTabView = "TeamTabView";
        public static string TeamApplyView = "TeamApplyView";

        // rank
        public static string RankWidget = "RankView";

        //天空裂痕 士兵
        public static string SkyHoleWidget  = "SkyHoleWidget"; //天空之城
        public static string Welcome_widget  = "Welcome_widget"; //天空之城

        //剧情
        public static string DramaWidget = "DramaWidget"; 

        //法宝系统
        public static string MagicTreasureWidget = "fabao";
        //玩家详情 其他玩家交互

        public static string OtherPlayerWidget = "OtherPlayerWidget";

        public static string OtherPlayerOfflineWidget = "OtherPlayerOfflineWidget";

        public static string OtherPlayerInterationWidget = "OtherPlayerInterationWidget";

        public static string InterationFightWidgetView = "InterationFightWidgetView";

        public static string InterationFightResultWidgetView = "InterationFightResultWidgetView";

        public static string InterationFightRumourWidgetView = "InterationFightRumourWidgetView";

        public static string InterationGuessWidgetView = "InterationGuessWidgetView";

        public static string InterationCardWidgetView = "InterationCardWidgetView";

        public static string RumourWidget = "RumourWidget";

        //十二星座
        public static string ZodiacWidget  = "ZodiacWidget";

        //动态活动集合界面
        public static string DynamicActivityTipsViewWidget = "DynamicActivityTipsViewWidget";
      
	    //兑换界面
        public static string ExchangeTipsViewWidget = "ExchangeTipsViewWidget";

		/// <summary>
		/// The value drops "Root" from the field name, so reading this field gives
		/// "DailyPlayWidget".
		/// </summary>
		public static string  DailyPlayRootWidget = "DailyPlayWidget";
		public static string  DailyActivityTips = "DailyActivityTips";
		public static string  DailyActivityCalendar = "DailyActivityCalendar";
        /// <summary>
        /// From here on, the Daily entries are const rather than static fields. These seven can be
        /// switch case labels and the three above cannot, and changing one of their values needs a
        /// rebuild of every assembly that reads it.
        /// </summary>
        public const string DailyActivity = "DailyActivity";
        public const string DailyLimitTime = "DailyLimitTime";
        public const string DailyDungeon = "DailyDungeon";
        public const string DailyPlayGoldBoss = "DailyPlayGoldBoss";
        public const string DailyPlayWorldBoss = "DailyPlayWorldBoss";
        public const string DailyPlayAchievement = "DailyPlayAchievement";
        public const string DailyPlayGrowth = "DailyPlayGrowth";
        /// <summary>
        /// The value is just "Treasure", without the Widget suffix that the field name has.
        /// </summary>
        public static string TreasureWidget = "Treasure";
        public static string TreasureTipsWidget = "TreasureTipsWidget";
        public static string FurnaceViewWidget = "FurnaceViewWidget";
        public static string VipWidget = "VipWidget";
        //任务称号
        public static string Role_title_widget = "Role_title_widget";
        public static string Role_title_accept_tips_widget = "Role_title_accept_tips_widget";

        // 三生

        public static string MarryOptionView = "MarryOptionView";
        public static string MarryPartnerInfoView = "MarryPartnerInfoView";
        public static string KF3v3TotalRankViewWidget = "KF3v3TotalRankViewWidget";
        public static string KF3v3RankViewWidget = "KF3v3RankViewWidget";
        public static string KF3v3ScheduleViewWidget = "KF3v3ScheduleViewWidget";
        /// <summary>
        /// These two account entries leave the Widget suffix out of their values, unlike the three
        /// rank and schedule entries above.
        /// </summary>
        public static string KF3v3TeamAccountWidget = "KF3v3TeamAccount";
        public static string KF3v3EndAccountWidget = "KF3v3EndAccount";
        public static string WelfareMainViewWidget = "WelfareMainViewWidget";
        /// <summary>
        /// The value leaves out the Welfare prefix, so the field reads "PrayBagViewWidget".
        /// </summary>
        public static string WelfarePrayBagViewWidget  = "PrayBagViewWidget";

        public static string ServerLogin14DaysViewWidget = "ServerLogin14DaysViewWidget";
        // **3v3结算
        public static string Att_city_settle_widget = "Att_city_settle_widget";

        public static string Att_city_scene_widget = "Att_city_scene_widget";

        public static string Att_city_apply_widget = "Att_city_apply_widget";

        public static string Att_city_dynasty_widget = "Att_city_dynasty_widget";

        public static string ServerActivityMainViewWidgetLua = "ServerActivityMainViewWidgetLua";
        /// <summary>
        /// This is distinct from the Lua-suffixed entry above; the two values differ only by that
        /// suffix.
        /// </summary>
        public static string ServerActivityMainViewWidget = "ServerActivityMainViewWidget";

        public static string ServerActivityLeiChongViewWidget = "ServerActivityLeiChongViewWidget";
        public static string ServerActivityLimitBuyView = "ServerActivityLimitBuyView";

        public static string LevelShopViewWidget = "LevelShopViewWidget";
        public static string NewbieWidget = "NewbieWidget";


        // civ
        public static string RankPvpView = "RankPvpView";
        public static string RankPvpRewardView = "RankPvpRewardView";
        public static string RankPvpRecordView = "RankPvpRecordView";
        public static string Rank_pvp_scene_widget = "Rank_pvp_scene_widget";
        public static string Rank_pvp_account_widget = "Rank_pvp_account_widget";
        public static string ChatHornMsgView = "ChatHornMsgView";

        // oneContest
        public static string OneContestView = "OneContestView";
        public static string ContestVsView = "ContestVsView";
        public static string OneContestRewardView = "OneContestRewardView";
        public static string OneContestPerResultView = "OneContestPerResultView";
        public static string OneContestTotalResultView = "OneContestTotalResultView";

        // 膜拜
        public static string ArenaCollectStatisView = "ArenaCollectStatisView";

        // role
        public static string RoleTabWidget = "RoleTabWidget";
        /// <summary>
        /// This field and the next three hold values without the View suffix; for example,
        /// RoleBagView gives "RoleBag". RoleTitleTipsView is the exception and keeps its full name.
        /// </summary>
        public static string RoleBagView = "RoleBag";
        public static string RoleSkillView = "RoleSkill";
        public static string RolePropertyView = "RoleProperty";
        public static string RoleTitleView = "RoleTitle";
        public static string RoleTitleTipsView = "RoleTitleTipsView";

        //role / fashion(时装)
        public static string FashionSuitView = "FashionSuitView";
        public static string FashionUpgradeView = "FashionUpgradeView";
        public static string FashionView = "FashionView";

        //role / bag
        public static string BagEquipInfoView = "BagEquipInfoView";
        public static string BagGoodsInfoView = "BagGoodsInfoView";
        public static string BagGoodsSellInfoView = "BagGoodsSellInfoView";
        public static string BagNumberInputView = "BagNumberInputView";
        public static string BagSelectView = "BagSelectView";

        //role / market(交易行)
        public static string MarketView = "ShopCommon_market";
        /// <summary>
        /// The value says Info where the field name says Goods.
        /// </summary>
        public static string MarketGoodsTipsView = "MarketInfoTipsView";
        public static string MarketSearchView = "MarketSearchView";
        public static string MarketTipsView = "MarketTipsView";

        // chat
        public static string ChatView = "ChatView";
        public static string ChatPrivateView = "ChatPrivateView";
        public static string ChatHornView = "ChatHornView";
        public static string ChatFaceView = "ChatFaceView";
        public static string ChatSettingView = "ChatSettingView";

        // forging(锻造)
        public static string ForgingTabRootWidget = "ForgingTabRootWidget";
        public static string ForgingRefineTabRootWidget = "ForgingRefineTabRootWidget";
		public static string ForgingUpgradeTabRootWidget = "ForgingUpgradeTabRootWidget";
        public static string ForgingTabWidget = "ForgingTabWidget";
        /// <summary>
        /// The forging view values use a Build prefix and words that do not follow the field names,
        /// so a value cannot be worked out from its field name.
        /// </summary>
        public static string ForgingStrenView = "BuildBase";
        public static string ForgingUpgradeView = "BuildUplv";
        public static string ForgingDiamondView = "BuildBaoshi";
        public static string ForgingWashView = "BuildXilian";
        public static string ForgingQualityView = "BuildPinzhi";
        public static string ForgingRefineView = "BuildJinglian";
        public static string ForgingFumoView = "BuildFuMo";
        /// <summary>
        /// These are const, unlike the forging view names above, so they can appear as switch case
        /// labels.
        /// </summary>
        public const string Forging_stren_add_prop_widget = "Forging_stren_add_prop_widget";
        public const string Forging_wash_add_prop_widget = "Forging_wash_add_prop_widget";

        // 法宝系统
        public const string Magic_treasure_add_prop_widget = "Magic_treasure_add_prop_widget";

        // res
        public static string RoleExteriorRootView = "RoleExteriorRootView";

        // pet
        public static string PetView = "Pet";
        /// <summary>
        /// The growth, advance and skill values are short lower-case strings with no Pet prefix.
        /// PetSkillView is simply "skill", so it equals any other name that uses that same string.
        /// </summary>
        public static string PetGrowthView = "chengzhang";
        public static string PetAdvanceView = "jinhua";
        public static string PetSkillView = "skill";

        /// <summary>
        /// Unlike the three entries above, these pet rename and tips views use their full field
        /// names as values.
        /// </summary>
        public static string PetRenameView = "PetRenameView";
        public static string PetSkillTipsView = "PetSkillTipsView";
        public static string PetSkillBookTipsView = "PetSkillBookTipsView";
        public static string PetPhaseTipsView = "PetPhaseTipsView";

        //mount
        public static string MountView = "Mount";
        /// <summary>
        /// The mount sub-view values are also short lower-case strings with no Mount prefix.
        /// </summary>
        public static string MountFosterView = "peiyang";
        public static string MountAdvanceView = "jinjie";

        //luckbox
        public const string LuckBoxCommonView = "LuckBoxCommonView";
        /// <summary>
        /// The whole luck-box group is const, so all seven of its entries can be switch case
        /// labels.
        /// </summary>
        public const string LuckBoxCommon_box = "LuckBoxCommon_box";
        public const string LuckBoxCommon_mysteryshop = "LuckBoxCommon_mysteryshop";
        public const string LuckBoxAwardWidget = "LuckBoxAwardWidget";
        public const string LuckBoxStorageViewWidget = "LuckBoxStorageViewWidget";
        public const string LuckBoxLuckyTipsViewWidget = "LuckBoxLuckyTipsViewWidget";
        public const string LuckBoxRareTipsViewWidget = "LuckBoxRareTipsViewWidget";

        //神秘商店
        public const string MysteryShopWidget = "MysteryShopWidget";

        // setting(设置)
        public static string SettingView = "SettingView";

        public static string ContactGMView = "ContactGMView";
        public static string MedalView = "MedalView";

        //成就
        public const string AchievementAwardTipView = "AchievementAwardTipView";


        // 送花
        public const string Send_flower_widget = "Send_flower_widget";

        public const string Receive_flower_widget = "Receive_flower_widget";

        //商店
        public const string ShopBuyWidget = "ShopBuyWidget";
        /// <summary>
        /// The shop group is all const, and ShopCommonWidget and its three underscore-suffixed
        /// entries keep the ShopCommon prefix in their values.
        /// </summary>
        public const string ShopCommonWidget = "ShopCommonWidget";
        public const string ShopCommon_shop = "ShopCommon_shop";
        /// <summary>
        /// This has the same value as MarketView, so a name equal to "ShopCommon_market" matches
        /// both fields; MarketView is a static field, while this one is const.
        /// </summary>
        public const string ShopCommon_market = "ShopCommon_market";
        public const string ShopCommon_exchange = "ShopCommon_exchange";

        // 套装界面
        public const string SuitCommonView = "SuitCommonView";
        /// <summary>
        /// The value starts with SuitCommon_ rather than with Wing.
        /// </summary>
        public const string WingView = "SuitCommon_wing";

        //充值
        public const string ChargeMainView = "ChargeMainView";

		//购买金币
		public const string PurchaseGoldView = "PurchaseGoldView";

		public const string CheatVideoRootView = "CheatVideoRootView";
    }
}
