/*
 * Normal UI layer holding three multi-widget panels, for the menu, the tabs and normal windows,
 * all parented to one gv created under UIRoot2D. Opening and closing just switch gv active or
 * inactive. ShowMenuOnly closes every widget in the tab and normal panels and makes sure the menu
 * panel is open.
 */
using UnityEngine;

namespace Game.Brivotra
{
    /// <summary>
    /// 普通UI
    /// </summary>
    public class NxUINormalWidget : NxBasicWidget
    {
        //隐藏所有界面，只显示菜单界面
        public void ShowMenuOnly()
        {
            if (isReady)
            {
                // Both casts rely on the names registered in OnLoad; isReady guarantees OnLoad has
                // already run.
                NxMultiWidgetPannel pnl = GetPanel(NxNormalWidgetPanelDef.strTabPanel) as NxMultiWidgetPannel;
                pnl.CloseAllWidget();
                pnl = GetPanel(NxNormalWidgetPanelDef.strNormalPanel) as NxMultiWidgetPannel;
                pnl.CloseAllWidget();
                OpenPanel(NxNormalWidgetPanelDef.strMenuPanel);
            }
        }

        protected override void OnClose()
        {
            gv.SetActive(false);
        }

        protected override void OnOpen()
        {
            gv.SetActive(true);
        }
        
        protected override void OnLoad()
        {
            gv = NGUITools.AddChild(rootObj);
            gv.name = "NxUINormalWidget";

            AddPanel(NxNormalWidgetPanelDef.strMenuPanel, new NxMultiWidgetPannel(this, gv));
            AddPanel(NxNormalWidgetPanelDef.strTabPanel, new NormalWidgetTabPanel(this, gv));
            AddPanel(NxNormalWidgetPanelDef.strNormalPanel, new NxMultiWidgetPannel(this, gv));

            Step(0);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            UIModelManager.Instance.DestroyUIGameObject(gv);
        }

        /// <summary>
        /// The getter ignores whatever was set and returns UIRoot2D, so the value stored by the
        /// setter is never read here.
        /// </summary>
        public override GameObject rootObj
        {
            set { base.rootObj = value; }
            get { return LayerManager.Instance.UIRoot2D; }
        }
    }
}
