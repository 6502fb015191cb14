/*
 * Holds static settings for the fashion UI: prefab paths under UIRole, the map from fashion type
 * ids to character image parts, grade display text and type labels.
 */
using System.Collections.Generic;

namespace Game.Brivotra
{
    public class FashionConfig
    {
        public static string UIFashionPath = @"UIRole/UISuit";
        public static string UIFashionItemPath = @"UIRole/UISuitItem";
        public static string UIFashionUpgradePath = @"UIRole/UISuitUpgrade";
        public static string UIFashionSuitPath = @"UIRole/UITaoZhuang";
        public static string UIFashionSuitItemPath = @"UIRole/UITaoZhuangItem";
        public static string UIFashionSuitGoodsItemPath = @"UIRole/UITaoZhuangGoodsItem";
        public static string UIFashionUpgradeTypeItemPath = @"UIRole/UISuitUpgradeItem1";
        public static string UIFashionUpgradeItemPath = @"UIRole/UISuitUpgradeItem2";

        /// <summary>
        /// Type ids 1 to 4 map to the weapon, cloth, aura and aperture parts. Ids outside that
        /// range have no entry.
        /// </summary>
        public static Dictionary<int, CharacterImageType> fashionTypeDic = new Dictionary<int, CharacterImageType>
        {
            { 1, CharacterImageType.Weapon }, //武器
            { 2, CharacterImageType.Cloth }, //衣服
            { 3, CharacterImageType.Aura },//光环
            { 4, CharacterImageType.Aperture },//光圈
        };

        /// <summary>
        /// Grade text is keyed 1 to 10, not from 0.
        /// </summary>
        public static Dictionary<int, string> fashionPhaseTextDic = new Dictionary<int, string>
        {
            { 1, @"Grade 1" },
            { 2, @"Grade 2" },
            { 3, @"Grade 3" },
            { 4, @"Grade 4" },
            { 5, @"Grade 5" },
            { 6, @"Grade 6" },
            { 7, @"Grade 7" },
            { 8, @"Grade 8" },
            { 9, @"Grade 9" },
            { 10, @"Grade 10" },
        };

        /// <summary>
        /// Labels are in the same order as ids 1 to 4 of fashionTypeDic, so index 0 goes with id 1.
        /// </summary>
        public static List<string> fashionTypeTextList = new List<string>
        {
            { @"Weapon" },
            { @"Set" },
            { @"Halo" },
            { @"Aperture" },
        };
    }
}
