/*
 * Tests the region exactly once, at the caster's position, heading and altitude as recorded in
 * OnStart, offset by fltOffDis along the heading rotated by fltOffAngle. The test runs immediately
 * when fltTime is zero or less, and otherwise on the first tick at or after fltTime.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public class AgentTimeRangePerfrom : AgentBasicRangePerfrom
    {
        /// <summary>
        /// Set before the hit so that it fires only once. OnEnd clears it so the instance can be
        /// started again.
        /// </summary>
        bool m_bHaveDone = false;
        float m_fltTime;
        float m_fltOffsetDis;
        float m_fltOffsetAngle;

        public AgentTimeRangePerfrom(IRegion region, float fltTime, float fltOffDis, float fltOffAngle)
            : base(region)
        {
            m_fltTime = fltTime;
            m_fltOffsetDis = fltOffDis;
            m_fltOffsetAngle = fltOffAngle;
        }

        public override void OnStart(NxSpriteObj objSpirit)
        {
            m_position = objSpirit.position;
            m_header = objSpirit.header;
            m_altitude = objSpirit.altitude;
            if (0.0f >= m_fltTime)
            {
                m_bHaveDone = true;
                MakeSuffer(objSpirit, MakeRange(objSpirit, m_position, m_header, m_altitude, m_fltOffsetDis, m_fltOffsetAngle));
            }
        }

        public override void OnProcess(NxSpriteObj objSpirit, float curTime, float deltaTime, float tick)
        {
            // The positive-time check keeps this path from repeating a hit that OnStart already
            // made.
            if (0.0f < m_fltTime && deltaTime >= m_fltTime && !m_bHaveDone)
            {
                m_bHaveDone = true;
                MakeSuffer(objSpirit, MakeRange(objSpirit, m_position, m_header, m_altitude, m_fltOffsetDis, m_fltOffsetAngle));
            }
        }

        public override void OnEnd(NxSpriteObj objSpirit)
        {
            m_bHaveDone = false;
            base.OnEnd(objSpirit);
        }
    }
}
