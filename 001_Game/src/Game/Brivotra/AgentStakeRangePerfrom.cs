/*
 * Hits one fixed spot, which OnStart places at an offset and rotated heading from the caster. Once
 * fltTime is reached it hits that spot once. When intCount exceeds one, it asks the sprite's timer
 * for the remaining intCount-1 hits at intervals of fltPer.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public class AgentStakeRangePerfrom : AgentBasicRangePerfrom
    {
        float m_fltTime;
        float m_fltOffsize;
        float m_fltOffAngle;
        float m_fltIntervalTime;
        int m_intRangeCount;
        /// <summary>
        /// A counter shared by all instances that gives each one its own intRecord, so every
        /// instance builds a distinct timer name.
        /// </summary>
        static int m_intCount = 0;
        int intRecord = m_intCount++;

        /// <summary>
        /// Stops later ticks from firing again. It is also set when OnStart fires immediately.
        /// </summary>
        bool m_bTrigger = false;

        public AgentStakeRangePerfrom(IRegion region, float fltTime, float fltOffsize, float fltOffAngle, float fltPer, int intCount)
            : base(region)
        {
            m_fltTime = fltTime;
            m_fltOffsize = fltOffsize;
            m_fltOffAngle = fltOffAngle;
            m_fltIntervalTime = fltPer;
            m_intRangeCount = intCount;
        }

        public override void OnStart(NxSpriteObj objSpirit)
        {
            // The offset and angle are baked into the stored position and heading here, so
            // MakeRange is called without any extra offset.
            m_header = UtilsV2Rotate.AntiClockWise(objSpirit.header, m_fltOffAngle);
            m_position = objSpirit.position + m_header.normalized * m_fltOffsize;
            m_altitude = objSpirit.altitude;
            if (0.0f >= m_fltTime)
            {
                DoRang(objSpirit);
            }
        }

        public override void OnProcess(NxSpriteObj objSpirit, float curTime, float deltaTime, float tick)
        {
            if (false == m_bTrigger && deltaTime >= m_fltTime)
            {
                DoRang(objSpirit);
            }
        }

        public override void OnEnd(NxSpriteObj objSpirit)
        {
            m_bTrigger = false;
            base.OnEnd(objSpirit);
        }

        private void DoRang(NxSpriteObj objSpirit)
        {
            m_bTrigger = true;
            MakeSuffer(objSpirit, MakeRange(objSpirit, m_position, m_header, m_altitude));
            // For example, intCount 3 with fltPer 0.5 gives one hit now, and the timer is
            // requested with interval 0.5 and count 2.
            if (1 < m_intRangeCount)
            {
                objSpirit.SetTimer("StakeRangePerfrom" + intRecord, (obj, strTimeTag, intCount) =>
                {
                    MakeSuffer(objSpirit, MakeRange(objSpirit, m_position, m_header, m_altitude));
                }, m_fltIntervalTime, m_intRangeCount - 1);
            }
        }
    }
}
