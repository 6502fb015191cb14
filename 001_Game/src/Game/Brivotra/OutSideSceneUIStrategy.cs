/*
 * Outdoor-scene UI strategy whose OnInitUI opens the base widgets and then the main menu widgets,
 * including the task and team panel that the fight scene does not open.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public class OutSideSceneUIStrategy : BasicSceneUIStrategy
    {
        public OutSideSceneUIStrategy(INxUIDefineStrategy uiDefine)
            : base(uiDefine)
        {
        }

        protected override void OnInitUI()
        {
            // Runs first, so the screen-click and hurt-number widgets open before the menus.
            base.OnInitUI();
            NxLayout.Instance.OpenWidget(NxUIWidgetNameDef.MenuRoot);
            NxLayout.Instance.OpenWidget(NxUIWidgetNameDef.MenuRoleHead);
            NxLayout.Instance.OpenWidget(NxUIWidgetNameDef.MenuTaskTeam);

            NxLayout.Instance.OpenWidget(NxUIWidgetNameDef.MenuOperation);
            NxLayout.Instance.OpenWidget(NxUIWidgetNameDef.MenuModules);
            NxLayout.Instance.OpenWidget(NxUIWidgetNameDef.MenuSmallMap);
            NxLayout.Instance.OpenWidget(NxUIWidgetNameDef.MenuDynActivity);
        }
    }
}
