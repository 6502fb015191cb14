/*
 * Once the start time is reached, writes a vertical force into the sprite's force logic and sets
 * its vertical rate to zero. The write happens only once until OnEnd clears the trigger.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public class PerformPhyicDuring : BasicDuringPerfrom
    {        
        private float m_fltVerForce;
        private float m_fltStartTime;
        /// <summary>
        /// Keeps the write to a single time for each start-to-end run, although OnProcess calls
        /// DoHover on every tick after the start time.
        /// </summary>
        private bool m_bTrigger = false;

        public PerformPhyicDuring(float fltStartTime,float fltVerForce)
        {            
            m_fltVerForce = fltVerForce;
            m_fltStartTime = fltStartTime;            
        }
        public override void OnStart(NxSpriteObj objSpirit)
        {
            if (m_fltStartTime <= 0)
            {
                DoHover(objSpirit);
            }
        }
        public override void OnProcess(NxSpriteObj objSpirit, float curTime, float deltaTime, float tick)
        {            
            if (m_fltStartTime <= deltaTime)
            {
                DoHover(objSpirit);
            }            
        }
        public override void OnEnd(NxSpriteObj objSpirit)
        {
            m_bTrigger = false;
        }

        private void DoHover(NxSpriteObj objSpirit)
        {
            if (!m_bTrigger)
            {                
                m_bTrigger = true;                
                SpriteForceLogic forceLogic = objSpirit.logic<SpriteForceLogic>(LogicGroup.Force);
                // A sprite without force logic still sets the trigger, so nothing is written for
                // the rest of the run.
                if (forceLogic != null)
                {
                    TakenMVo mvo = forceLogic.m_Taken;
                    mvo.fltVerForce = m_fltVerForce;
                    mvo.fltVerRate = 0.0f;
                }
            }
        }
    }
}
