/*
 * Panel that keeps a list of attached widgets, reparents each one under a fixed GameObject with
 * unit scale, and remembers the widget detached most recently. NxPanel decides whether attach or
 * detach succeeds, and the list and parenting change only when it does.
 */
using UnityEngine;
using System.Collections.Generic;


namespace Game.Brivotra
{
    public class NxMultiWidgetPannel : NxPanel
    {
        protected GameObject	    	m_objParent;        //父节点
        protected NxWidget              m_lastWidget;       //上次显示的widget
        protected List<NxWidget>        m_listWidget = new List<NxWidget>();

        public NxMultiWidgetPannel(NxWidget parent, GameObject objParent) : base(parent)
        {
            m_objParent = objParent;
        }

        public void CloseAllWidget()
        {
            // Loops over a copy so the loop stays valid if closing a widget detaches it and
            // shrinks m_listWidget.
            NxWidget[] arry = m_listWidget.ToArray();
            for (int i = 0; i < arry.Length; i++)
            {
                NxLayout.Instance.CloseWidget(arry[i]);
            }
        }

        public override bool AttachWidget(NxWidget widget)
        {
            if(base.AttachWidget(widget))
            {
                NxUICommonTools.SetGameObjectParent(widget.go, m_objParent);
                widget.go.transform.localScale = Vector3.one;
                m_listWidget.Add(widget);
                return true;
            }
            return false;
        }

        public override bool DetachWidget(NxWidget widget)
        {
            if (base.DetachWidget(widget))
            {
                m_listWidget.Remove(widget);
                // Set only on a successful detach; lastWidget exposes it so the widget can be
                // reopened.
                m_lastWidget = widget;
                return true;
            }
            return false;
        }

        public NxWidget lastWidget
        {
            get { return m_lastWidget; }
        }
    }
}
