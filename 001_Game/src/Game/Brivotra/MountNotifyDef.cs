namespace Game.Brivotra
{
    /// <summary>
    /// Notification type names for the mount feature. MountMediator compares notification.Type
    /// against RideMount.
    /// </summary>
    public class MountNotifyDef
    {
        /// <summary>
        /// 打开坐骑界面
        /// </summary>
        public static string OpenMountView = "OpenMountView";

        /// <summary>
        /// 关闭坐骑界面
        /// </summary>
        public static string CloseMountView = "CloseMountView";

        /// <summary>
        /// 更新坐骑数据
        /// </summary>
        public static string OnUpdateMount = "OnUpdateMount";

        /// <summary>
        /// 请求骑乘坐骑
        /// </summary>
        public static string RideMount = "RideMount";

        /// <summary>
        /// 开启坐骑
        /// </summary>
        public static string EnableMount = "EnableMount";

        /// <summary>
        /// 骑乘坐骑
        /// </summary>
        public static string OnRideMount = "OnRideMount";

        /// <summary>
        /// 放下坐骑
        /// </summary>
        public static string OnLeaveMount = "OnLeaveMount";

        /// <summary>
        /// 升阶成功
        /// </summary>
        public static string OnAdvanceSuccess = "OnAdvanceSuccess";

        /// <summary>
        /// 升阶失败
        /// </summary>
        public static string OnAdvanceFail = "OnAdvanceFail";

        /// <summary>
        /// 升级
        /// </summary>
        public static string OnUpgrade = "OnUpgrade";

        /// <summary>
        /// 清空升级冷却时间
        /// </summary>
        public static string OnCleanUpgradeCDTime = "OnCleanUpgradeCDTime";

        /// <summary>
        /// 清空培养冷却时间
        /// </summary>
        public static string OnCleanFosterCDTime = "OnCleanFosterCDTime";

        /// <summary>
        /// 停止自动升阶
        /// </summary>
        public static string OnStopAutoAdvance = "OnStopAutoAdvance";

        /// <summary>
        /// 培养
        /// </summary>
        public static string OnFoster = "OnFoster";

        /// <summary>
        /// 坐骑基础面板打开
        /// </summary>
        public static string OnMountBaseViewOpen = "OnMountBaseViewOpen";

        /// <summary>
        /// 坐骑培养面板打开
        /// </summary>
        public static string OnMountFosterViewOpen = "OnMountFosterViewOpen";

        /// <summary>
        /// 坐骑升阶面板打开
        /// </summary>
        public static string OnMountAdvanceViewOpen = "OnMountAdvanceViewOpen";

        /// <summary>
        /// 坐骑面板打开
        /// </summary>
        public static string OnMountViewOpen = "OnMountViewOpen";
    
        /// <summary>
        /// 点击升阶按钮
        /// </summary>
        public static string OnAdvanceClick = "OnAdvanceClick";

        /// <summary>
        /// 点击自动升阶按钮
        /// </summary>
        public static string OnAutoAdvanceClick = "OnAutoAdvanceClick";

        /// <summary>
        /// 点击坐骑图标
        /// </summary>
        public static string OnAdvanceIconClick = "OnAdvanceIconClick";

        /// <summary>
        /// 点击关闭按钮
        /// </summary>
        public static string OnCloseClick = "OnCloseClick";
        
        /// <summary>
        /// 点击页签
        /// </summary>
        public static string OnTabClick = "OnTabClick";

        /// <summary>
        /// 点击培养按钮
        /// </summary>
        public static string OnFosterClick = "OnFosterClick";

        /// <summary>
        /// 点击金币培养按钮
        /// </summary>
        public static string OnGoldFosterClick = "OnGoldFosterClick";

        /// <summary>
        /// 点击转化按钮
        /// </summary>
        public static string OnTransmogrifyClick = "OnTransmogrifyClick";

        /// <summary>
        /// 点击可转化物品
        /// </summary>
        public static string OnTransmogrifyItemClick = "OnTransmogrifyItemClick";

        /// <summary>
        /// 点击转化返回按钮
        /// </summary>
        public static string OnTransmogrifyReturnClick = "OnTransmogrifyReturnClick";

        /// <summary>
        /// 点击技能列表
        /// </summary>
        public static string OnSkillInfoItemClick = "OnSkillInfoItemClick";

        /// <summary>
        /// 点击升级按钮
        /// </summary>
        public static string OnUpgradeClick = "OnUpgradeClick";


    }
}
