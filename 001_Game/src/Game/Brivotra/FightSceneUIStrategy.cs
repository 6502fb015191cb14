/*
 * Fight-scene UI strategy. On init it opens the base widgets plus the fight menus. On end it
 * resets the dungeon-exit activity icon and the small-map flag, then runs the base end hook.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public class FightSceneUIStrategy : BasicSceneUIStrategy
    {
        private MenuDynActivityData m_outActivityData;//离开副本动态活动图标

        private bool m_bEndTrigger;

        private float m_fltTime;

        public FightSceneUIStrategy(INxUIDefineStrategy uiDefine)
            : base(uiDefine)
        {

        }

        public void OpenDungeonEndUI()
        {
            // Only sets the trigger flag and zeroes the timer; no widget is opened here.
            m_bEndTrigger = true;
            m_fltTime = 0;
        }

        protected override void OnInitUI()
        {
            base.OnInitUI();
            NxLayout.Instance.OpenWidget(NxUIWidgetNameDef.MenuRoot);
            NxLayout.Instance.OpenWidget(NxUIWidgetNameDef.MenuRoleHead);
            NxLayout.Instance.OpenWidget(NxUIWidgetNameDef.MenuOperation);
            NxLayout.Instance.OpenWidget(NxUIWidgetNameDef.MenuModules);
            NxLayout.Instance.OpenWidget(NxUIWidgetNameDef.MenuSmallMap);
            NxLayout.Instance.OpenWidget(NxUIWidgetNameDef.ScreenClickWidget);
            NxLayout.Instance.OpenWidget(NxUIWidgetNameDef.MenuDynActivity);
        }

        public override void OnEnd()
        {
            // When an exit icon is held, it goes back to Normal visibility with its time at 0 and
            // no click handler.
            if (null != outActivityData)
            {
                outActivityData.visibleType = (int)MenuDynItemVisibleType.Normal;
                outActivityData.SetTime(0);
                outActivityData.onClick = null;
            }
            // Clears the hide-small-map flag in the main menu data and drops the icon reference
            // before the base OnEnd runs.
            MainMenuManager.Instance.menuNxdata.Set(MenuNxdataDef.bHideSmallMap, false);
            m_outActivityData = null;
            base.OnEnd();
        }

        protected virtual void OnOpenDungeonEndUI(NxData data, bool isWin)
        {
              // Opens the top root first, then the dungeon account widget.
              NxLayout.Instance.OpenWidget("Root_top");
              NxLayout.Instance.OpenWidget(NxUIWidgetNameDef.DungeonAccount);
        }

        protected MenuDynActivityData outActivityData
        {
            get
            {
                return m_outActivityData;
            }
        }
    }
}
