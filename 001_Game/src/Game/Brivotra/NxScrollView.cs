using UnityEngine;

namespace Game.Brivotra
{
    /// <summary>
    /// Wraps an NGUI scroll view object (UIScrollView with its clipping UIPanel); cells are added
    /// as its children. Subclasses fill it in OnLoad.
    /// </summary>
    public class NxScrollView
    {
        protected UIScrollView m_scrollView;
        protected UIPanel m_scrollPanel;

        private GameObject m_go;
        private Vector3 m_vecStartPos;
        private Vector2 m_vecStartClip;

        public GameObject cellParent
        {
            get { return m_go; }
        }

        public float viewWidth
        {
            get { return m_scrollPanel.width; }
        }

        public float viewHeight
        {
            get { return m_scrollPanel.height; }
        }

        public void Load(GameObject go)
        {
            m_go = go;
            m_scrollView = go.GetComponent<UIScrollView>();
            m_scrollPanel = go.GetComponent<UIPanel>();
            m_vecStartPos = go.transform.localPosition;
            m_vecStartClip = m_scrollPanel.clipOffset;
            OnLoad();
        }

        /// <summary>
        /// Draws the scroll panel just above the nearest panel it sits in.
        /// </summary>
        public void AutoSetDepth()
        {
            for (Transform t = m_go.transform.parent; t != null; t = t.parent)
            {
                UIPanel panel = t.GetComponent<UIPanel>();
                if (panel != null)
                {
                    m_scrollPanel.depth = panel.depth + 1;
                    return;
                }
            }
        }

        /// <summary>
        /// Scrolls the content to intPos units from its start along the scroll direction.
        /// </summary>
        public void SetContentPosition(int intPos)
        {
            Vector2 offset = m_scrollView.movement == UIScrollView.Movement.Horizontal ? new Vector2(intPos, 0) : new Vector2(0, -intPos);
            m_go.transform.localPosition = m_vecStartPos - (Vector3)offset;
            m_scrollPanel.clipOffset = m_vecStartClip + offset;
        }

        protected virtual void OnLoad()
        {
        }

        protected virtual void OnDestroy()
        {
        }
    }
}
