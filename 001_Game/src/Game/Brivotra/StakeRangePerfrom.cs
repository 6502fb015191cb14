/*
 * Fixes an area ahead of the caster, offset and rotated, when the run starts. At the configured
 * time it applies the range there, then passes the interval and the remaining count to a sprite
 * timer for repeat hits. The area stays where it was fixed even if the caster moves, while targets
 * are gathered again on each hit.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public class StakeRangePerfrom : BasicRangePerfrom
    {
        private Vector2 m_position;
        private Vector2 m_header;
        private float m_fltTime;
        private float m_fltOffsize;
        private float m_fltOffAngle;
        private float m_fltIntervalTime;
        private int m_intRangeCount;
        private static int m_intCount = 0;
        /// <summary>
        /// Each instance takes the next value of the shared static counter, which makes its timer
        /// name distinct from other instances.
        /// </summary>
        private int intRecord = m_intCount++;
        private bool m_bTrigger = false;

        public StakeRangePerfrom(IRegion region, float fltTime, float fltOffsize, float fltOffAngle, float fltPer, int intCount)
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
            base.OnStart(objSpirit);
            m_header = UtilsV2Rotate.AntiClockWise(objSpirit.header, m_fltOffAngle);
            // Fixed once here; every later hit reuses this position and heading.
            m_position = objSpirit.position + m_header.normalized * m_fltOffsize;
            if (m_fltTime <= 0)
            {
                DoRang(objSpirit);
            }
        }
        public override void OnProcess(NxSpriteObj objSpirit, float curTime, float deltaTime, float tick)
        {
            // The flag limits the first hit to one per run, and OnEnd clears it.
            if (!m_bTrigger && deltaTime >= m_fltTime)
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
            MakeSuffer(objSpirit, MakeRange(objSpirit, m_position, m_header));
            if (m_intRangeCount > 1)
            {
                // For example, intCount 3 with fltPer 0.5 gives one hit now and a timer given 0.5
                // and 2; each timer call runs MakeRange again at the fixed area.
                objSpirit.SetTimer("StakeRangePerfrom" + intRecord, delegate(NxObj obj, string strTimeTag, int intCount)
                {
                    MakeSuffer(objSpirit, MakeRange(objSpirit, m_position, m_header));
                }, m_fltIntervalTime, m_intRangeCount - 1);
            }
        }        
    }
}
