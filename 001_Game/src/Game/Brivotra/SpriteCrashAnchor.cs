/*
 * Gives a short-lived shaking point for a hit effect. The position is the sprite's world position
 * raised by its height and shifted horizontally along the normalized force direction by
 * m_fltRange. Each OnRender picks a new m_fltRange between -0.15 and 0.15, so the point jitters
 * back and forth along the force line. After 0.3 seconds of render ticks OnRender returns false.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public class SpriteCrashAnchor : BasicModelAnchor
    {
        private NxSpriteObj m_objSprite;
        /// <summary>
        /// Stays 1 until the first OnRender replaces it with a random offset.
        /// </summary>
        private float m_fltRange = 1f;
        private Vector2 m_ForceHeader = Vector2.zero;

        private float m_fltKeepTime = 0.3f;

        public SpriteCrashAnchor(NxSpriteObj objSprite, Vector2 vFroce)
        {
            m_objSprite = objSprite;
            // A zero force vector normalizes to zero, so the point then gets no sideways shift.
            m_ForceHeader = vFroce.normalized;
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
                    Vector2 v2 = m_ForceHeader.normalized * m_fltRange;
                    Vector3 v = m_objSprite.mapObj.terrain.PositionToView(m_objSprite.position);
                    v.y += 0 > m_objSprite.height ? 0 : m_objSprite.height;
                    v.x += v2.x;
                    v.z += v2.y;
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

        public override bool OnRender(float curTime, float tick)
        {
            m_fltRange = Random.Range(-0.15f, 0.15f);
            m_fltKeepTime -= tick;
            if (0 > m_fltKeepTime)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
    }
}
