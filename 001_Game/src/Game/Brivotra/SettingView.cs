using PureMVC.Patterns;
using UnityEngine;
using Framework;
using LuaInterface;
using System.Text;// 导入系统常用的引用包

namespace Game.Brivotra
{
    /// <summary>
    /// Resource paths for the settings UI prefabs.
    /// </summary>
    public class SettingConfig
    {
        // 屏蔽设置View
        public static string UISettingPath = "UISheZhi/UISheZhi";

        public static string UISettingItemPath = "UISheZhi/Set_Item";
        public static string UIContactGMPath = "UISheZhi/UIContactGM";
    }

    /// <summary>
    /// Image quality levels. None is -1 and the defaults start at Low = 0, so stored values index
    /// from 0.
    /// </summary>
    public class ImageQuality
    {
        public const int None = -1;
        public const int Low = 0;
        public const int Medium = 1;
        public const int High = 2;
        public const int Customized = 3;
    }

    /// <summary>
    /// Shield setting codes, matching the OtherPlayer and FriendlyPlayer option keys.
    /// </summary>
    public class ShieldSetting
    {
        public const int None = 0;
        public const int OtherPlayer = 1;
        public const int FriendlyPlayer = 2;
    }

    public class SettingInfo
    {
        public int id;           //编号

        public string name;      //策略名称

        public bool isMask;      //是否屏蔽

        public string desc;      //描述 

        public SettingInfo(int id, string desc, string name)
        {
            this.id = id;
            this.desc = desc;
            this.name = name;
        }
    }
}
