/*
 * Anchors at the sprite's ground position and turns it to face a fixed target point on the ground
 * plane.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public class SpriteGuideAnchor : BasicModelAnchor
    {
        NxSpriteObj m_objSprite;

        private Vector2 m_target;

        public SpriteGuideAnchor(NxSpriteObj objSprite, Vector2 target)
        {
            m_objSprite = objSprite;
            m_target = target;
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
                    return m_objSprite.mapObj.terrain.PositionToView(m_objSprite.position);
                else
                    return Vector3.zero;
            }
        }

        public override Quaternion rotation
        {
            get
            {
                // The direction is recomputed on every read, so the rotation follows the sprite as
                // it moves.
                Vector2 vToward = m_target - m_objSprite.position;
                // Identity when the sprite reports exactly the origin or stands on the target,
                // since LookRotation needs a non-zero direction.
                if (Vector2.zero != m_objSprite.position
                    && Vector2.zero != vToward)
                    return Quaternion.LookRotation(new Vector3(vToward.x, 0, vToward.y));
                else
                    return Quaternion.identity;
            }
        }
    }
}
