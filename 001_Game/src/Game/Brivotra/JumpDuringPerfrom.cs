/*
 * Issues a single move request to the sprite's move driver, with minimum and maximum distances,
 * once the start time is reached (at once if it is 0 or less). A trigger flag blocks repeats until
 * OnEnd clears it.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public class JumpDuringPerfrom : BasicDuringPerfrom
    {
        private float m_fltDisMin;
        private float m_fltDisMax;
        private float m_fltStartTime;
        /// <summary>
        /// Set on the first jump and cleared only in OnEnd, so each start-to-end run jumps at most
        /// once.
        /// </summary>
        private bool m_bTrigger = false;

        public JumpDuringPerfrom(float fltStartTime, float fltDisMix, float fltDisMax)
        {
            m_fltDisMin = fltDisMix;
            m_fltDisMax = fltDisMax;
            m_fltStartTime = fltStartTime;            
        }

        public override void OnStart(NxSpriteObj objSpirit)
        {
            if (m_fltStartTime <= 0)
            {
                DoJump(objSpirit);
            }                
        }
        public override void OnProcess(NxSpriteObj objSpirit, float curTime, float deltaTime, float tick)
        {            
            // True on every tick after the start time; DoJump's flag turns those calls into one
            // request.
            if (m_fltStartTime <= deltaTime)
            {
                DoJump(objSpirit);                
            }                        
        }
        public override void OnEnd(NxSpriteObj objSpirit)
        {
            m_bTrigger = false;            
        }

        private void DoJump(NxSpriteObj objSpirit)
        {
            if (!m_bTrigger)
            {
                m_bTrigger = true;
                objSpirit.Request(DriverGroup.Move, 1, m_fltDisMin, m_fltDisMax);
            }
        }
    }
}
