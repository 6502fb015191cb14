/*
 * Applies the range once at the configured time, or at once when that time is 0 or less. The
 * region is offset and rotated from the caster's position and heading at the moment of the hit,
 * and OnEnd clears the done flag so the next run can fire again.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public class TimeRangePerfrom : BasicRangePerfrom
    {
        private bool m_bHaveDone;
        private float m_fltTime;
        private float m_fltOffsetDis;
        private float m_fltOffsetAngle;
        public TimeRangePerfrom(IRegion region, float fltTime, float fltOffDis, float fltOffAngle)
            : base(region)
        {
            m_fltTime = fltTime;
            m_fltOffsetDis = fltOffDis;
            m_fltOffsetAngle = fltOffAngle;
        }

        public override void OnStart(NxSpriteObj objSpirit)
        {
            base.OnStart(objSpirit);        
            if (0 >= m_fltTime)
            {
                m_bHaveDone = true;
                MakeSuffer(objSpirit, MakeRange(objSpirit, objSpirit.position, objSpirit.header, m_fltOffsetDis, m_fltOffsetAngle));
            }
        }
        public override void OnProcess(NxSpriteObj objSpirit, float curTime, float deltaTime, float tick)
        {            
            // The 0 < m_fltTime check leaves instant ranges to OnStart, so they never fire twice.
            if (0 < m_fltTime && deltaTime >= m_fltTime && !m_bHaveDone)
            {
                m_bHaveDone = true;
                MakeSuffer(objSpirit, MakeRange(objSpirit, objSpirit.position, objSpirit.header, m_fltOffsetDis, m_fltOffsetAngle));
            }
        }

        public override void OnEnd(NxSpriteObj objSpirit)
        {
            m_bHaveDone = false;
            base.OnEnd(objSpirit);
        }
    }
}
