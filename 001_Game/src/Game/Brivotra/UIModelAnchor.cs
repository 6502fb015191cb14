/*
 * Follows a GameObject's transform, adding an offset built from the given X and Y with Z at 0, and
 * copying the transform's rotation. Each read refreshes the cached transform from the host.
 * Without a host, the position is the offset alone and the rotation is identity.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public class UIModelAnchor : BasicModelAnchor
    {
        private GameObject m_modelHostModel;
        private Transform m_modelTrans;
        private Vector3 m_vecPluse;

        public UIModelAnchor(GameObject hostModel, float fltDisX = 0f, float fltDisY = 0f)
        {
            m_modelHostModel = hostModel;
            m_vecPluse = new Vector3(fltDisX, fltDisY);
        }

        public override AnchorMoment frameType
        {
            get { return AnchorMoment.CurFrame; }
        }

        public override Vector3 position
        {
            get
            {
                UpdateObj();
                if (null != m_modelTrans)
                {
                    return m_modelTrans.position + m_vecPluse;
                }
                return m_vecPluse;
            }
        }

        public override Quaternion rotation
        {
            get 
            {
                UpdateObj();
                if (null != m_modelTrans)
                {
                    return m_modelTrans.rotation;
                }
                return Quaternion.identity;
            }
        }

        private void UpdateObj()
        {
            // Unity's overloaded null check also treats a destroyed GameObject as null, so its
            // transform is then not read again.
            if (null != m_modelHostModel)
            {
                m_modelTrans = m_modelHostModel.transform;
            }
        }
    }
}
