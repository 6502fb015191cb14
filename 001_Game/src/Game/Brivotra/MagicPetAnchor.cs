/*
 * Keeps a hovering companion point trailing a sprite. OnAttach places it m_fltRadius behind the
 * sprite's heading at the sprite's altitude. Each OnRender pulls it back toward the sprite and
 * bobs it inside a height band above the sprite. The 2D position is map space, with its y used as
 * world Z, offset by the terrain's mapRoot. The rotation ignores the sprite and faces the camera's
 * horizontal forward direction.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public class MagicPetAnchor : BasicModelAnchor
    {
        private float m_altitude;
        /// <summary>
        /// Horizontal position in map space; its y holds the world Z coordinate.
        /// </summary>
        private Vector2 m_position = Vector3.zero;
        private NxSpriteObj m_objSprite;
        private float m_fltRadius;
        private float m_fltCloseSpeed = 4.0f;

        private float m_fltVerSpeed = 0.5f;
        private float m_fltRoundSpeed;

        /// <summary>
        /// Starts false, so the first renders move the point downward.
        /// </summary>
        private bool m_bRise;
        private float m_maxAltitude = 1.7f;
        private float m_minAltitude = 1.3f;
        
        public MagicPetAnchor(NxSpriteObj objSprite, float fltRadius)
        {
            m_objSprite = objSprite;
            m_fltRadius = fltRadius;
        }

        public override AnchorMoment frameType
        {
            get { return AnchorMoment.LateFrame; }
        }

        public override Vector3 position
        {
            get {
                if (m_objSprite.mapObj != null)
                    return m_objSprite.mapObj.terrain.data.mapRoot + new Vector3(m_position.x, m_altitude, m_position.y);
                else
                    return Vector3.zero;
            }
        }

        public override Quaternion rotation
        {
            get 
            {
                // Only X and Z of the camera forward are kept, so camera pitch is ignored; a
                // camera looking straight down gives a zero vector and falls back to identity.
                Vector3 v = Camera.main.transform.forward;
                Vector3 header = new Vector3(v.x, 0, Camera.main.transform.forward.z);
                if (header != Vector3.zero)
                    return Quaternion.LookRotation(header);
                else
                    return Quaternion.identity;
            }
        }

        public override void OnAttach()
        {
            m_position = m_objSprite.position - m_objSprite.header * m_fltRadius;
            m_altitude = m_objSprite.altitude;
        }

        public override void OnProcess(float curTime, float tick)
        {
            
        }

        public override bool OnRender(float curTime, float tick)
        {
            float fltLimitDistance = 10.0f;
            // A sprite more than 10 units away, for example after a jump across the map, is joined
            // at once rather than chased.
            if (fltLimitDistance < (m_objSprite.position - m_position).magnitude)
            {
                m_position = m_objSprite.position;
            }

            float fltDistance = (m_position - m_objSprite.position).magnitude;
            if (m_fltRadius < fltDistance)
            {
                // The step grows with distance: with speed 4, distance 3 and tick 0.02 the point
                // moves 4*3*0.02 = 0.24 toward the sprite, so it slows as it nears the radius.
                m_position += (m_objSprite.position - m_position).normalized * m_fltCloseSpeed * fltDistance * tick;
            }

            // Below the band floor (sprite altitude + 1.3, plus 1 when mounted) the point is
            // pushed up at 5 times the gap per second; the next block pulls it down likewise above
            // the ceiling.
            float verticalDistance = m_altitude - (m_objSprite.altitude + m_minAltitude + m_mountAltitude);
            if (0 > verticalDistance)
            {
                m_altitude += m_fltVerSpeed * 10f * Mathf.Abs(verticalDistance) * tick;
            }
            float verticalDistance1 = m_altitude - (m_objSprite.altitude + m_maxAltitude + m_mountAltitude);
            if (0 < verticalDistance1)
            {
                m_altitude -= m_fltVerSpeed * 10f * Mathf.Abs(verticalDistance1) * tick;
            }
            // A steady bob of 0.5 per second that reverses once it crosses a band limit.
            if(m_bRise)
            {
                m_altitude += m_fltVerSpeed * tick;
                m_bRise = (m_altitude - m_objSprite.altitude > m_maxAltitude + m_mountAltitude) ? false : true;
            }
            else
            {
                m_altitude -= m_fltVerSpeed * tick;
                m_bRise = (m_altitude - m_objSprite.altitude < m_minAltitude + m_mountAltitude) ? true : false;
            }
            return true;
        }

        float m_mountAltitude
        {
            get
            {
                // Any non-zero mount figure value counts as mounted and lifts both band limits by
                // 1.
                int intMountState = RoleInfoModel.Instance.roleBasicInfo.Get<int>(MountNxDataDef.intMountFigure, 0);
                if (intMountState == 0)
                    return 0f;
                return 1f;
            }
        }
    }
}
