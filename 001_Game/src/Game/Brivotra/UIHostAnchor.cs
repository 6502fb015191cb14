/*
 * Follows a UI figure: its position plus a fixed offset, and its own rotation.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public class UIHostAnchor : BasicModelAnchor
    {
        NxUIFigureObj m_objSprite;
        Vector3 m_offSet = Vector3.zero;

        public UIHostAnchor(NxUIFigureObj objSprite, Vector3 offSet)
        {
            m_objSprite = objSprite;
            m_offSet = offSet;
        }

        public override AnchorMoment frameType
        {
            get { return AnchorMoment.CurFrame; }
        }

        public override Vector3 position
        {
            get
            {
                // The offset is added in world axes and is not turned by the figure's rotation.
                return m_objSprite.position + m_offSet;
            }
        }

        public override Quaternion rotation
        {
            get
            {
                return m_objSprite.rotation;
            }
        }
    }
}
