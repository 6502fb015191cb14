/*
 * Makes a follower that retraces the sprite's path instead of cutting straight toward it.
 * OnProcess drops a breadcrumb each time the sprite has moved more than m_fltRadius from the last
 * one and hands the oldest queued breadcrumb over as the target. OnRender moves toward that target
 * at the sprite's own move speed. Altitude bobs in a band 0.6 to 1.0 above the sprite, and the
 * position is map space offset by mapRoot.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Game.Brivotra
{
    public class SpriteConveyAnchor : BasicModelAnchor
    {
        /// <summary>
        /// Starts at the origin, so the first OnProcess records a breadcrumb if the sprite is
        /// farther than the radius from there.
        /// </summary>
        private Vector2 m_lastPosHost;
        private Vector2 m_targetPos;
        private Vector2 m_currentPos;
        private Vector2 m_header = Vector3.zero;

        private List<Vector2> m_queuePath = new List<Vector2>();

        private NxSpriteObj m_objSprite;
        private float m_altitude;
        private float m_fltVerSpeed = 0.3f;

        private bool m_bRise;

        private float m_fltRadius;

        public SpriteConveyAnchor(NxSpriteObj objSprite, float fltRadius)
        {
            m_objSprite = objSprite;
            m_fltRadius = fltRadius;
            m_altitude = objSprite.altitude + 0.6f;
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
                    return m_objSprite.mapObj.terrain.data.mapRoot + new Vector3(m_currentPos.x, m_altitude, m_currentPos.y);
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
            m_targetPos = m_objSprite.position;
            m_currentPos = m_objSprite.position;
        }

        public override void OnProcess(float curTime, float tick)
        {
            float fltDistance = (m_lastPosHost - m_objSprite.position).magnitude;
            if (m_fltRadius < fltDistance)
            {
                m_lastPosHost = m_objSprite.position;
                m_queuePath.Add(m_lastPosHost);
            }

            // At least one breadcrumb stays queued, keeping the follower a step behind: with [A,
            // B] queued, A becomes the target and B remains.
            if (1 < m_queuePath.Count)
            {
                m_targetPos = m_queuePath[0];
                // The heading is only set when a target is taken, so the rotation changes at
                // breadcrumbs rather than every frame.
                m_header = (m_targetPos - m_currentPos).normalized;
                m_queuePath.RemoveAt(0);
            }
        }

        public override bool OnRender(float curTime, float tick)
        {
            Vector2 vHeader = (m_targetPos - m_currentPos).normalized;
            float speed = m_objSprite.logic<SpriteMoveLogic>(LogicGroup.Move).m_Active.fltPosSpeed;
            Vector2 vHorizSpeedHost = vHeader * speed * tick;
            // Snaps when the step would reach or pass the target: speed 5 and tick 0.02 give a 0.1
            // step, so a target 0.05 away is taken directly.
            if (m_targetPos != m_currentPos && vHorizSpeedHost.sqrMagnitude < (m_targetPos - m_currentPos).sqrMagnitude)
                m_currentPos += vHorizSpeedHost;
            else
                m_currentPos = m_targetPos;


            // Below 0.6 above the sprite the altitude is pushed up at 3 times the gap per second;
            // above 1.0 it is pulled down likewise.
            float verticalDistance1 = m_altitude - (m_objSprite.altitude + 0.6f);
            if (0 > verticalDistance1)
            {
                m_altitude += m_fltVerSpeed * 10f * Mathf.Abs(verticalDistance1) * tick;
            }
            float verticalDistance2 = m_altitude - (m_objSprite.altitude + 1f);
            if (0 < verticalDistance2)
            {
                m_altitude -= m_fltVerSpeed * 10f * Mathf.Abs(verticalDistance2) * tick;
            }
            if (m_bRise)
            {
                m_altitude += m_fltVerSpeed * tick;
                m_bRise = (m_altitude - m_objSprite.altitude > 1f) ? false : true;
            }
            else
            {
                m_altitude -= m_fltVerSpeed * tick;
                m_bRise = (m_altitude - m_objSprite.altitude < 0.6f) ? true : false;
            }

            return true;
        }
    }
}
