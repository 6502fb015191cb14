/*
 * Tab panel that hands attach and detach to NxMultiWidgetPannel and returns its result unchanged,
 * so widgets are reparented, listed and remembered exactly as in the base panel.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public class NormalWidgetTabPanel : NxMultiWidgetPannel
    {
        public NormalWidgetTabPanel(NxWidget parent, GameObject objParent) : base(parent, objParent)
        {
        }
        public override bool AttachWidget(NxWidget widget)
        {
            bool bRet = base.AttachWidget(widget);
            if(0<m_listWidget.Count)
            {
            }
            return bRet;
        }

        public override bool DetachWidget(NxWidget widget)
        {
            bool bRet = base.DetachWidget(widget);
            if (m_listWidget.Count == 0)
            {
            }
            return bRet;
        }
    }
}
