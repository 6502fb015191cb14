/*
 * Root widget built on UIRoot2D itself rather than on a new child. It loads from its constructor,
 * so it is already ready (Close) once created. Its tab panel remembers the last detached widget
 * for RevertLastWidget, and CloseAllPopWidget opens the Root_normal widget and reduces it to its
 * menu.
 */
using UnityEngine;

namespace Game.Brivotra
{
    /// <summary>
    /// 最根本得层级，所有UI都是挂在此根
    /// </summary>
    public class NxUIRootWidget : NxBasicWidget
    {
        public static string strTabPanel = "Root_TabPanel";
        public static string strNormalPanel = "strNormalPanel";

        private NxMultiWidgetPannel m_tabPanel;

        public NxUIRootWidget()
        {
            Load(null, null);
        }
        
        public void CloseAllPopWidget()
        {
            NxLayout.Instance.OpenWidget("Root_normal");
            NxUINormalWidget normalWidget = NxLayout.Instance.GetWidget<NxUINormalWidget>("Root_normal", false);
            if (null != normalWidget)
            {
                normalWidget.ShowMenuOnly();
            }
        }

        public void RevertLastWidget()
        {
            // Does nothing until some widget has been detached from the tab panel.
            if (null != m_tabPanel.lastWidget)
            {
                NxLayout.Instance.OpenWidget(m_tabPanel.lastWidget);
            }
        }
        
        protected override void OnLoad()
        {
            gv = LayerManager.Instance.UIRoot2D;
            m_tabPanel = new NxMultiWidgetPannel(this, gv);
            AddPanel(strTabPanel, m_tabPanel);
            AddPanel(strNormalPanel, new NxMultiWidgetPannel(this, gv));

            Step(0);
        }
    }
}
