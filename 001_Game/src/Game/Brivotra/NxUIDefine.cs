/*
 * Owns the UI root and the active UI definition strategy. The constructor publishes the object as
 * the static Instance and builds the two widgets every scene keeps. Scene UI strategies then
 * register a definition, and InitDefine, InitDelayDefine and Destroy forward to the one registered
 * last. ResetView closes the contents of the normal and top roots without destroying the roots.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public class NxUIDefine
    {
        // Static Field
        public static NxUIDefine Instance;

        // Field
        private INxUIDefineStrategy m_defineStrategy;
        public NxUIDefine()
        {
            // Must run before any BasicSceneUIStrategy is built, since those constructors use
            // Instance; NxUIRoot is registered with no parent and opened before Root_liveAllway,
            // which names it as its parent.
            Instance = this;
            NxLayout.Instance.RegisterWidget("NxUIRoot", new NxUIRootWidget(), string.Empty, string.Empty, false, false, false, false);
            NxLayout.Instance.OpenWidget("NxUIRoot");
            NxLayout.Instance.RegisterWidget("Root_liveAllway", new NxUILiveAllwayWidget(), "NxUIRoot", NxUIRootWidget.strNormalPanel, false, false, false, false);
            NxLayout.Instance.OpenWidget("Root_liveAllway");
        }

        public void RegisterDefine(INxUIDefineStrategy strategy)
        {
            // Overwrites rather than stacks; the forwarding methods below throw a
            // NullReferenceException if called before any registration.
            m_defineStrategy = strategy;
        }
        public void InitDefine()
        {
            m_defineStrategy.Init();
        }
        public void InitDelayDefine()
        {
            m_defineStrategy.InitDelay();
        }

        public void ResetView()
        {
            // Roots that are missing or already in the Destory state are skipped; for a root that
            // is found, every widget in the panels listed here is closed while the root stays
            // open.
            NxUINormalWidget normalWidget = NxLayout.Instance.GetWidget<NxUINormalWidget>("Root_normal", false);
            if (null != normalWidget && normalWidget.state != WidgetState.Destory)
            {
                NxMultiWidgetPannel normalpanel = normalWidget.GetPanel(NxNormalWidgetPanelDef.strNormalPanel) as NxMultiWidgetPannel;
                normalpanel.CloseAllWidget();

                normalpanel = normalWidget.GetPanel(NxNormalWidgetPanelDef.strTabPanel) as NxMultiWidgetPannel;
                normalpanel.CloseAllWidget();
            }
            NxUITopWidget topWidget = NxLayout.Instance.GetWidget<NxUITopWidget>("Root_top", false);
            if (null != topWidget && topWidget.state != WidgetState.Destory)
            {
                NxMultiWidgetPannel normalpanel = topWidget.GetPanel(NxUITopWidget.strNormalPanel) as NxMultiWidgetPannel;
                normalpanel.CloseAllWidget();
            }
        }



        // Other Methods
        public void Destroy()
        {
            this.m_defineStrategy.Destroy();
        }

       
    }
}
