/*
 * Once fltStartTime is reached, sets up one passive move. If a target exists and its edge is
 * farther away than the attack range, the sprite walks toward a point one attack range short of
 * the target. With no target, it walks fltStepDis along its own heading under the same distance
 * test. The path is sampled in 0.2-unit steps over standable ground, and the speed is chosen so
 * the move lasts fltEndTime minus fltStartTime.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public class ChaseDuringPerfrom : BasicDuringPerfrom
    {
        private bool m_bDone;
        private float m_fltAttackRange;
        private float m_fltStepDis;
        private float m_fltStartTime;
        private float m_fltUseTime;

        public ChaseDuringPerfrom(float fltAttackRange, float fltStepDis, float fltStartTime, float fltEndTime)
        {
            m_fltAttackRange = fltAttackRange;
            m_fltStepDis = fltStepDis;
            m_fltStartTime = fltStartTime;
            // The duration over which the passive move is spread.
            m_fltUseTime = fltEndTime - fltStartTime;
        }

        public override void OnStart(NxSpriteObj objSpirit)
        {
            m_bDone = false;
            if (0.0f >= m_fltStartTime)
            {
                Done(objSpirit);
            }
        }

        public override void OnProcess(NxSpriteObj objSpirit, float curTime, float deltaTime, float tick)
        {
            if (!m_bDone && m_fltStartTime <= deltaTime)
            {
                Done(objSpirit);
            }
        }

        private void Done(NxSpriteObj objSpirit)
        {
            m_bDone = true;
            Vector2 posCur = objSpirit.position;
            Vector2 posTarget = objSpirit.logic<SpriteAppearLogic>(LogicGroup.Appear).m_Perf.posTarget;
            float fltRadius = objSpirit.logic<SpriteAppearLogic>(LogicGroup.Appear).m_Perf.fltRadius;
            SpriteMoveLogic move = objSpirit.logic<SpriteMoveLogic>(LogicGroup.Move);
            // The gap to the target's edge, which is the distance minus the target radius.
            float fltLength = (posTarget - posCur).magnitude - fltRadius;
            // A zero posTarget is treated as no target. The else branch reuses fltLength, which
            // for a zero target is the distance from the origin minus the radius.
            if (Vector2.zero != posTarget && m_fltAttackRange < fltLength)
            {
                Vector2 dir = (posTarget - posCur).normalized;
                Vector2 newTarget = posTarget - dir * m_fltAttackRange;
                Vector2 step = dir * 0.2f;
                Vector2 lastPos = posCur;
                Vector2 move2;
                // For example, sprite (0,0), target (5,0), radius 1 and attack range 2 give a gap
                // of 4. That exceeds 2, so newTarget is (3,0), and floor(3/0.2) steps of 0.2 bring
                // the sprite to about (3,0) if every step is standable.
                int intStep = (int)Mathf.Floor((posCur - newTarget).magnitude / 0.2f);
                for (int i = 0; i < intStep; i++)
                {
                    move2 = lastPos + step;
                    // A blocked step leaves lastPos unchanged, so every later step tests the same
                    // point. The walk therefore stops at the first point that cannot be stood on.
                    if (objSpirit.mapObj.terrain.IsStand(move2))
                    {
                        lastPos = move2;
                    }
                }

                move.m_Passive.position = lastPos;
                move.m_Passive.header = dir;
                // Speed is the walked distance divided by the duration, so 3 units over 0.5 s
                // gives 6.
                move.m_Passive.fltSpeed = (posCur - lastPos).magnitude / m_fltUseTime;
                move.m_Passive.bTrigger = true;
            }
            else if (m_fltAttackRange < fltLength)
            {
                Vector2 dir = objSpirit.header;
                Vector2 step = dir * 0.2f;
                Vector2 lastPos = posCur;
                Vector2 move2;
                int intStep = (int)Mathf.Floor(m_fltStepDis / 0.2f);
                for (int i = 0; i < intStep; i++)
                {
                    move2 = lastPos + step;
                    if (objSpirit.mapObj.terrain.IsStand(move2))
                    {
                        lastPos = move2;
                    }
                }

                move.m_Passive.position = lastPos;
                move.m_Passive.header = dir;
                move.m_Passive.fltSpeed = (posCur - lastPos).magnitude / m_fltUseTime;
                move.m_Passive.bTrigger = true;
            }
        }
    }
}
