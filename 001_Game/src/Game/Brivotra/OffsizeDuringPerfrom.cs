/*
 * Once the start time is reached, pushes the sprite along its heading by up to the configured
 * distance, or against it when the distance is negative. The path is walked in small probes and
 * stops at the first non-standable point or at the distance limit. The result is handed to the
 * passive move logic with a speed that covers the actual path in the configured end minus start
 * time.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public class OffsizeDuringPerfrom : BasicDuringPerfrom
    {
        private float m_fltStartTime;
        private float m_fltEndTime;
        private float m_fltDistance;
        private float m_fltSpeed;
        private float m_fltTime;
        private bool m_bTrigger = false;

        public OffsizeDuringPerfrom(float fltStartTime, float fltDistance, float fltEndTime)
        {
            m_fltStartTime = fltStartTime;
            m_fltEndTime = fltEndTime;
            m_fltDistance = fltDistance;
            // Duration of the push; for example, start 0.2 and end 0.8 with distance 3 give a time
            // of 0.6 and a speed of 5.
            m_fltTime = fltEndTime - fltStartTime;
            m_fltSpeed = m_fltDistance / m_fltTime;
        }
        public override void OnStart(NxSpriteObj objSpirit)
        {
            m_bTrigger = false;
            if (m_fltStartTime <= 0)
            {
                DoStake(objSpirit);
            }
        }
        public override void OnProcess(NxSpriteObj objSpirit, float curTime, float deltaTime, float tick)
        {
            // The flag makes the push fire once per OnStart, which clears it.
            if (!m_bTrigger && m_fltStartTime <= deltaTime)
            {
                DoStake(objSpirit);
            }
        }
        public override void OnEnd(NxSpriteObj objSpirit)
        {
        }
        private void DoStake(NxSpriteObj objSpirit)
        {
            m_bTrigger = true;
            Vector2 startPos = objSpirit.position;
            Vector2 header = objSpirit.header;
            float fltOffsize = m_fltDistance;
            // A negative distance flips the heading and uses its absolute value as the limit.
            if (m_fltDistance < 0)
            {
                fltOffsize = -m_fltDistance;
                header = -header;
            }
            // The probe step is one fixed update of travel, for example speed 5 with
            // fixedDeltaTime 0.02 gives 0.1.
            Vector2 vecOff = header.normalized * Time.fixedDeltaTime * Mathf.Abs(m_fltSpeed);
            Vector2 posTarget;
            // The loop advances while the next probe is standable and still closer than the limit
            // to where the sprite stands.
            while (objSpirit.mapObj.terrain.IsStand(posTarget = (startPos + vecOff)) && fltOffsize > (objSpirit.position - posTarget).magnitude)
            {
                startPos = posTarget;
            }
            Vector2 delta = startPos - objSpirit.position;
            // Less than one probe of progress, for example when blocked at once, starts no move.
            if (delta.magnitude >= vecOff.magnitude)
            {
                SpriteMoveLogic moveLogic = objSpirit.logic<SpriteMoveLogic>(LogicGroup.Move);
                moveLogic.m_Passive.position = startPos;                
                moveLogic.m_Passive.header = header;                
                // The speed comes from the clipped distance, so a shortened push still lasts
                // m_fltTime.
                moveLogic.m_Passive.fltSpeed = (startPos - objSpirit.position).magnitude / m_fltTime;
                moveLogic.m_Passive.bTrigger = true;
            }
        }
    }
}
