/*
 * Marks a point on the sprite's rim in a fixed direction given at construction: the sprite's 2D
 * position plus that normalized direction times the sprite's fltRadius, at the map view's height
 * plus m_fltAltitude. The rotation faces that fixed direction, not the sprite's current heading.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public class SpriteEdgeAnchor : BasicModelAnchor
    {
        private NxSpriteObj m_objSprite;
        private Vector2 m_header;
        float m_fltAltitude;

        public SpriteEdgeAnchor(NxSpriteObj objSprite, Vector2 header, float fltAltitude)
        {
            m_objSprite = objSprite;
            m_header = header;
            m_fltAltitude = fltAltitude;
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
                    Vector2 vPos = m_objSprite.position + m_header.normalized * m_objSprite.fltRadius;
                    // X and Z come straight from the 2D position, without PositionToView or
                    // mapRoot, while Y follows the map view object's height.
                    return new Vector3(vPos.x, m_objSprite.mapObj.m_view.position.y + m_fltAltitude, vPos.y);
                }
                else
                    return Vector3.zero;
            }
        }

        public override Quaternion rotation
        {
            get
            {
                Vector3 v = new Vector3(m_header.x, 0, m_header.y);
                if (v != Vector3.zero)
                {
                    Quaternion rot = Quaternion.LookRotation(v);
                    return rot;
                }
                else
                    return Quaternion.identity;
            }
        }
    }
}
