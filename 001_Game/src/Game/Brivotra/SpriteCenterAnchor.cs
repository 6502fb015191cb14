/*
 * Anchors at the sprite's middle: the terrain's world position for the sprite's 2D position raised
 * by its height, rotated to face the sprite's heading on the ground plane. Without a map object it
 * returns Vector3.zero, and a zero heading gives identity.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public class SpriteCenterAnchor : BasicModelAnchor
    {
        NxSpriteObj m_objSprite;

        public SpriteCenterAnchor(NxSpriteObj objSprite)
        {
            m_objSprite = objSprite;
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
                {
                    Vector3 v = m_objSprite.mapObj.terrain.PositionToView(m_objSprite.position);
                    // A negative height counts as 0, so the point stays at or above ground level.
                    v.y += 0 > m_objSprite.height ? 0 : m_objSprite.height;
                    return v;
                }
                else
                    return Vector3.zero;
            }
        }

        public override Quaternion rotation
        {
            get
            {
                Vector2 v2 = m_objSprite.header;
                Vector3 v = new Vector3(v2.x, 0, v2.y);
                if (v != Vector3.zero)
                    return Quaternion.LookRotation(new Vector3(v2.x, 0, v2.y));
                else
                    return Quaternion.identity;
            }
        }
    }
}
