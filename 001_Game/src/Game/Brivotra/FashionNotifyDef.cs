/*
 * Names the notifications used by the fashion views and their items; each value is the same text
 * as its field name.
 */
namespace Game.Brivotra
{
    public class FashionNotifyDef
    {
        /// <summary>
        /// Opening and closing the main fashion view.
        /// </summary>
        public static string OpenFashionView = @"OpenFashionView";
        public static string CloseFashionView = @"CloseFashionView";

        public static string OnRequestFashionInfo = @"OnRequestFashionInfo";

        /// <summary>
        /// Results of upgrade and wear requests.
        /// </summary>
        public static string OnUpgradeFashion = @"OnUpgradeFashion";
        public static string OnWearFashion = @"OnWearFashion";

        public static string OnRequestSuitInfo = @"OnRequestSuitInfo";
        public static string OnWearSuit = @"OnWearSuit";

        /// <summary>
        /// Sent when each of the three fashion views has opened.
        /// </summary>
        public static string OnFashionViewOpen = @"OnFashionViewOpen";
        public static string OnFashionUpgradeViewOpen = @"OnFashionUpgradeViewOpen";
        public static string OnFashionSuitViewOpen = @"OnFashionSuitViewOpen";

        /// <summary>
        /// From here on, click events raised by list items and buttons, named after the control
        /// that sends them.
        /// </summary>
        public static string OnFashionTypeItemClick = @"OnFashionTypeItemClick";
        public static string OnFashionItemClick = @"OnFashionItemClick";

        public static string OnFashionUpgradeClick = @"OnFashionUpgradeClick";

        public static string OnFashionSuitClick = @"OnFashionSuitClick";
        public static string OnFashionSaveClick = @"OnFashionSaveClick";
        public static string OnFashionResetClick = @"OnFashionResetClick";

        public static string OnFashionUpgradeTypeItemClick = @"OnFashionUpgradeTypeItemClick";
        public static string OnFashionUpgradeItemClick = @"OnFashionUpgradeItemClick";

        public static string OnUpgradeClick = @"OnUpgradeClick";
        public static string OnSelectClick = @"OnSelectClick";
        public static string OnMaterialClick = @"OnMaterialClick";
        public static string OnFashionSuitItemClick = @"OnFashionSuitItemClick";
        public static string OnFashionSuitGoodsItemClick = @"OnFashionSuitGoodsItemClick";
        public static string OnWearSuitClick = @"OnWearSuitClick";
    }
}
