using UnityEngine;

namespace Game.Brivotra
{
    /// <summary>
    /// Default UI definition. Init registers the four scene roots under NxUIRoot and the shared
    /// widgets under Root_normal, InitDelay is an empty hook, and Destroy tears the widgets down
    /// and deletes the four roots' registrations. Subclasses either call base Init to get this set
    /// or replace it.
    /// </summary>
    public class NxUIDefineStrategy : INxUIDefineStrategy
    {
        public NxUIDefineStrategy()
        { }

        public virtual void Init()
        {
            DefineDefault();
        }

        public virtual void InitDelay()
        {
        }

        public virtual void Destroy()
        {
            // Only the four roots' registrations are deleted here; NxUIRoot and Root_liveAllway,
            // registered by NxUIDefine, keep theirs.
            NxLayout.Instance.DestroyAllWidget();
            NxLayout.Instance.DelWidgetInfo("Root_normal");
            NxLayout.Instance.DelWidgetInfo("Root_drama");
            NxLayout.Instance.DelWidgetInfo("Root_newbie");
            NxLayout.Instance.DelWidgetInfo("Root_top");
        }

        protected void DefineDefault()
        {
            // Root_newbie goes into the root's normal panel and the other three into its tab
            // panel, all registered before the widgets below, which name Root_normal as their
            // parent.
            NxLayout.Instance.RegisterWidget("Root_normal", new NxUINormalWidget(), "NxUIRoot", NxUIRootWidget.strTabPanel,
                false, false, true, false);
            NxLayout.Instance.RegisterWidget("Root_newbie", new NxUINewBieWidget(), "NxUIRoot", NxUIRootWidget.strNormalPanel, false, false, false, false);
            NxLayout.Instance.RegisterWidget("Root_drama", new NxUIDramaWidget(), "NxUIRoot",
                    NxUIRootWidget.strTabPanel, false, false, true, false);
            NxLayout.Instance.RegisterWidget("Root_top", new NxUITopWidget(), "NxUIRoot",
                    NxUIRootWidget.strTabPanel, false, false, true, false);
            // Opened in the order top, drama, normal, newbie, after all four are registered.
            NxLayout.Instance.OpenWidget("Root_top");
            NxLayout.Instance.OpenWidget("Root_drama");
            NxLayout.Instance.OpenWidget("Root_normal");
            NxLayout.Instance.OpenWidget("Root_newbie");

            //分享
            NxLayout.Instance.RegisterWidget(NxUIWidgetNameDef.SceneShotView, new NxSceneShotView(), "Root_normal", NxNormalWidgetPanelDef.strNormalPanel, false, false, false, false);
            //通用弹出tips
            NxLayout.Instance.RegisterWidget(NxUIWidgetNameDef.TipWidget, new NxComTips(), "Root_normal", NxNormalWidgetPanelDef.strNormalPanel, false, false, false, false);
            NxLayout.Instance.RegisterWidget(NxUIWidgetNameDef.TitleTipWidget, new NxComTitleTips(), "Root_normal", NxNormalWidgetPanelDef.strNormalPanel, false, false, false, false);
            NxLayout.Instance.RegisterWidget(NxUIWidgetNameDef.MaskEffect, new MenuMaskView(), "Root_normal", NxNormalWidgetPanelDef.strNormalPanel, false, false, false, false);
            NxLayout.Instance.RegisterWidget(NxUIWidgetNameDef.NxComWaitingView, new NxComWaitingView(), "Root_normal", NxNormalWidgetPanelDef.strTabPanel, false, false, false, false);
            // The only widget here registered with its last two flags set to true.
            NxLayout.Instance.RegisterWidget(NxUIWidgetNameDef.DebugWidget, new CheatMainView(), "Root_normal", NxNormalWidgetPanelDef.strTabPanel, 
                false, false, true, true);
            //飘字
            NxLayout.Instance.RegisterWidget(NxUIWidgetNameDef.SpriteShowHurtView, new SpriteShowHurtView(), "Root_normal", NxNormalWidgetPanelDef.strNormalPanel, false, false, false, false);
        }


    }
}
