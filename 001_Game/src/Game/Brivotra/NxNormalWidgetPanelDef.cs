/*
 * Names under which the normal and layer widgets register their panels with AddPanel and look them
 * up with GetPanel.
 */
using UnityEngine;

namespace Game.Brivotra
{
    /// <summary>
    /// 所有的PANEL类型
    /// </summary>
    public class NxNormalWidgetPanelDef
    {
        public static string strMenuPanel = "tabMenu";
        public static string strTabPanel = "tabPanel";
        public static string strNormalPanel = "normalPanel";
    }
}
