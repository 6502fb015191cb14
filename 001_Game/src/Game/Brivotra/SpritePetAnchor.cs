/*
 * Makes a pet point that wanders near the sprite. OnAttach puts it m_fltRadius behind the sprite's
 * heading. OnProcess picks a fresh landing point around the sprite about every 2 seconds. OnRender
 * walks toward the current landing point at 6 units per second, facing the way it moves, and on
 * arrival outside the radius picks a new point. Altitude bobs 0.3 to 0.8 above the sprite, and the
 * 2D position is map space offset by mapRoot.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public class SpritePetAnchor : BasicModelAnchor
    {
        private float m_altitude;
        /// <summary>
        /// Seconds of processing since the last landing point change, compared with m_fltGapTeime.
        /// </summary>
        private float m_fltDeltaTime = 0;
        private Vector2 m_position = Vector3.zero;
        private Vector2 m_header = Vector3.zero;
        private NxSpriteObj m_objSprite;
        private float m_fltRadius;
        private float m_fltCloseSpeed = 6.0f;

        private float m_fltVerSpeed = 0.3f;

        private bool m_bRise;

        private Vector2 m_landPosition;
        private float m_fltGapTeime = 2.0f;
        public SpritePetAnchor(NxSpriteObj objSprite, float fltRadius)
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
            get
            {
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
                Vector3 header = new Vector3(m_header.x, 0, m_header.y);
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
            m_landPosition = m_position;
        }

        public override void OnProcess(float curTime, float tick)
        {
            m_fltDeltaTime += tick;
            if (m_fltGapTeime < m_fltDeltaTime)
            {
                m_fltDeltaTime = 0;
                // The int overload of Random.Range gives a whole angle from 0 to 359 for
                // UtilsV2Rotate.ClockWise, and the distance is a float from 0.3 to m_fltRadius.
                m_landPosition = m_objSprite.position + UtilsV2Rotate.ClockWise(m_objSprite.header,(float)Random.Range(0, 360)).normalized * Random.Range(0.3f, m_fltRadius);
            }
        }

        public override bool OnRender(float curTime, float tick)
        {
            float fltLimitDistance = 10.0f;
            // Beyond 10 units the pet jumps onto the sprite, and its landing point is set there
            // too so it does not walk back.
            if (fltLimitDistance < (m_objSprite.position - m_position).magnitude)
            {
                m_position = m_objSprite.position;
                m_landPosition = m_position;
            }

            Vector2 vHeader = (m_landPosition - m_position).normalized;
            Vector2 vHorizSpeed = vHeader * m_fltCloseSpeed * tick;
            // Moves only while the step is shorter than the remaining gap: at 6 units per second
            // and tick 0.02 the step is 0.12.
            if (m_landPosition != m_position && vHorizSpeed.sqrMagnitude < (m_landPosition - m_position).sqrMagnitude)
            {
                m_position += vHorizSpeed;
                m_header = vHorizSpeed.normalized;
            }
            else
            {
                m_position = m_landPosition;
                float fltDistance = (m_position - m_objSprite.position).magnitude;
                if (m_fltRadius < fltDistance)
                {
                    // Uses angles 90 to 269 instead of the full circle, at a random distance up to
                    // the radius.
                    m_landPosition = m_objSprite.position + UtilsV2Rotate.ClockWise(m_objSprite.header,(float)Random.Range(90, 270)).normalized * Random.Range(0f, m_fltRadius);
                }
            }
            
            // Below 0.3 above the sprite the altitude rises at 3 times the gap per second; above
            // 0.8 it falls likewise.
            float verticalDistance1 = m_altitude - (m_objSprite.altitude + 0.3f);
            if(0 > verticalDistance1)
            {
                m_altitude += m_fltVerSpeed * 10f * Mathf.Abs(verticalDistance1) * tick;
            }
            float verticalDistance2 = m_altitude - (m_objSprite.altitude + 0.8f);
            if (0 < verticalDistance2)
            {
                m_altitude -= m_fltVerSpeed * 10f * Mathf.Abs(verticalDistance2) * tick;
            }
            if (m_bRise)
            {
                m_altitude += m_fltVerSpeed * tick;
                m_bRise = (m_altitude - m_objSprite.altitude > 0.8f) ? false : true;
            }
            else
            {
                m_altitude -= m_fltVerSpeed * tick;
                m_bRise = (m_altitude - m_objSprite.altitude < 0.3f) ? true : false;
            }
            return true;
        }
    }
}
