/*
 * Names the keys used for menu-related data entries and a preview-state flag, and defines integer
 * constants for the menu's view state. The key strings are public static fields that can be
 * reassigned at runtime, while the UIMenuState values are compile-time constants. Some field names
 * differ from their stored strings; for example, bTweenMenuState holds "menuStateBPlayTween".
 */
using System;

namespace Game.Brivotra
{
    /// <summary>
    /// 菜单相关的数据
    /// </summary>
    public class MenuNxdataDef
    {
        public static string modulePreviewInfo = "modulePreviewInfo";

        public static string menuViewState = "menuViewState";

        public static string bTweenMenuState = "menuStateBPlayTween";

        public static string bHideMenuPart = "bHideMenuPart";

        public static string bInJoyStickState = "bInJoyStickState";

        public static string bHideSmallMap = "bHideSmallMap";

        public static string bTaskTeamPickUp = "bTaskTeamPickUp";

        public static string intModulsReddotCount = "intModulsReddotCount";

        public static string NotifyMiji = "TriggerMiji";

        
    }

    public class ModulePreviewInfoDataDef
    {
        public static string bInPreviewState = "bInPreviewState";
    }

    public class UIMenuState
    {
        public const int None = 0;
        public const int Normal = 1;
        public const int Action = 2;
    }
}
