/*
 * Places an anchor at a UI figure's position plus a fixed offset; only the position is overridden
 * here.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public class UIDisAnchor : BasicModelAnchor
    {
        NxUIFigureObj m_objSprite;
        Vector3 m_offSet = Vector3.zero;

        public UIDisAnchor(NxUIFigureObj objSprite, Vector3 offSet)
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
                // The offset is added unrotated, so it stays the same whichever way the figure
                // faces.
                return m_objSprite.position + m_offSet;
            }
        }
    }
}
