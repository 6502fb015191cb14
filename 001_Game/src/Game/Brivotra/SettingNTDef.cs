/*
 * Names the notifications that open and close the settings view and the keys under which each
 * setting is stored in the Setting proxy's data. QualitySetting compares incoming keys against
 * ImageQuality, SoundEffect, OtherSkillEffect and Fashion to update its cached fields. All values
 * are public static strings rather than constants, so they can be reassigned and cannot serve as
 * switch case labels. SettingEvent declares no members.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public class SettingNodifyDef
    {
        public static string OpenSettingView = "OpenSettingView";

        /// <summary>
        /// Senders and listeners must use this exact string, "ClosSettingView", for the close
        /// notification to match.
        /// </summary>
        public static string ClosSettingView = "ClosSettingView";
    }

    public class SettingEvent
    {
    }

    public class SettingNxDataDef
    {
        //图像质量
        public static string ImageQuality = "ImageQuality";

        //背景音乐
        public static string BackgroundMusic = "BackgroundMusic";

        //音效
        public static string SoundEffect = "SoundEffect";

        //场景特效
        public static string SceneEffect = "SceneEffect";

        //屏蔽传闻消息
        public static string Rumour = "Rumour";
        
        //屏蔽请求消息
        public static string FriendRequest = "FriendRequest";

        //背包满时自动使用飞行符
        public static string AutoUseFly = "AutoUseFly";
        
        //屏蔽设置
        public static string intShieldSetting = "intShieldSetting";

        //屏蔽他人玩家
        public static string OtherPlayer = "OtherPlayer";

        //屏蔽好友
        public static string FriendlyPlayer = "FriendlyPlayer";

        //屏蔽他人技能特效
        public static string OtherSkillEffect = "OtherSkillEffect";

        //时装
        public static string Fashion = "Fashion";

        //屏蔽他人宠物
        public static string OtherPet = "OtherPet";

        //屏蔽他人称号
        public static string OtherTitle = "OtherTitle";

        //屏蔽他人坐骑
        public static string OtherMount = "OtherMount";

        //屏蔽他人翅膀
        public static string OtherWing = "OtherWing";

        //屏蔽他人法宝
        public static string OtherMagicTreasure = "OtherMagicTreasure";

        //屏蔽他人其他法器
        public static string OtherOtherFaQi = "OtherOtherFaQi";

        //屏蔽他人光武/御剑/武器
        public static string OtherWeapon = "OtherWeapon";

        //屏蔽他人幻化
        public static string OtherLoli = "OtherLoli";

        //屏蔽他人幻化坐骑
        public static string OtherLoliMount = "OtherLoliMount";
    }
}
