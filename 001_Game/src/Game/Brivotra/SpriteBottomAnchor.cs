/*
 * Places a point on the ground m_fltDistance ahead of the sprite along its heading, turned to
 * world space by the terrain's PositionToView, and faces it along that heading. A negative
 * distance puts it behind the sprite. Without a map object the position is Vector3.zero, and a
 * zero heading gives identity.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public class SpriteBottomAnchor : BasicModelAnchor
    {
        private NxSpriteObj m_objSprite;
        private float m_fltDistance;

        public SpriteBottomAnchor(NxSpriteObj objSprite, float fltDistance)
        {
            m_objSprite = objSprite;
            m_fltDistance = fltDistance;
        }

        public override AnchorMoment frameType
        {
            get { return AnchorMoment.CurFrame; }
        }

        public override Vector3 position
        {
            get 
            {
                if (m_objSprite.mapObj != null)
                    return m_objSprite.mapObj.terrain.PositionToView(m_objSprite.position + m_objSprite.header.normalized * m_fltDistance);
                else
                    return Vector3.zero;
            }
        }

        public override Quaternion rotation
        {
            get
            {
                Vector2 header = m_objSprite.header;
                Vector3 v = new Vector3(header.x, 0, header.y);
                if (v != Vector3.zero)
                    return Quaternion.LookRotation(new Vector3(header.x, 0, header.y));
                else
                    return Quaternion.identity;
            }
        }
    }
}
