/*
 * While the elapsed time is between the start and end times, steps the caster toward its current
 * chase target. It probes the straight line in 0.1 steps over standable terrain and hands the
 * furthest reachable point to the active move logic. Moves are throttled: at least 0.1 s must pass
 * since the last issued move, and the joystick heading must stay unchanged for 0.2 s. OnEnd stops
 * the active move and asks the robot logic to reset its search on the next frame.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public class LastChaseDuringPerfrom : BasicDuringPerfrom
    {
        private float m_fltStepDis;
        private float m_fltStartTime;
        private float m_fltEndTime;
        private NxSpriteObj objSprite;
        private Vector2 m_posPlayer = Vector2.zero;
        private Vector2 lastJoyVec = Vector2.zero;
        /// <summary>
        /// tickCount is time since the last issued move, and joyCount is time since the joystick
        /// heading last changed; OnStart zeroes both.
        /// </summary>
        private float tickCount = 0;
        private float joyCount = 0;

        public LastChaseDuringPerfrom(float fltStepDis, float fltStartTime, float fltEndTime)
        {
            m_fltStepDis = fltStepDis;
            m_fltStartTime = fltStartTime;
            m_fltEndTime = fltEndTime;
        }

        public override void OnStart(NxSpriteObj objSpirit)
        {
            objSprite = objSpirit;
            m_posPlayer = objSprite.position;
            tickCount = 0;
            joyCount = 0;
        }

        public override void OnProcess(NxSpriteObj objSpirit, float curTime, float deltaTime, float tick)
        {
            if (m_fltStartTime <= deltaTime && deltaTime <= m_fltEndTime)
            {
                tickCount += tick;
                joyCount += tick;
                SpriteMoveLogic move = objSpirit.logic<SpriteMoveLogic>(LogicGroup.Move);
                // Any change in joystick heading restarts joyCount, so chasing pauses while the
                // player is steering.
                if (move != null && lastJoyVec != move.m_Active.vecJoyHeader)
                {
                    lastJoyVec = move.m_Active.vecJoyHeader;
                    joyCount = 0;
                }
                // For example, with steady 0.05 ticks both counters reach 0.2 after four ticks and
                // a chase is tried. tickCount resets only when a move is actually issued, so
                // failed attempts repeat on every tick.
                if (tickCount >= 0.1f && joyCount >= 0.2f)
                {
                    ChaseTarget();
                }
            }
        }

        private void ChaseTarget()
        {
            Vector2 posSelfCenterPoint = Vector2.zero;
            float radius = 0;
            PlayerTargetLogic targetLogic = objSprite.logic<PlayerTargetLogic>(LogicGroup.PlayerTarget);
            if (targetLogic != null && targetLogic.m_Chase.objChase != null)
            {
                NxSpriteObj obj = targetLogic.m_Chase.objChase;
                SpriteAppearLogic appearLogic = obj.logic<SpriteAppearLogic>(LogicGroup.Appear);
                if (obj.valid && appearLogic != null && appearLogic.curStateId != SpiritAppearId.Dead)
                {
                    posSelfCenterPoint = targetLogic.m_Chase.objChase.position;
                    radius = targetLogic.m_Chase.objChase.fltRadius;
                }
                else
                {
                    posSelfCenterPoint = Vector2.zero;
                }
            }

            // A zero vector means no usable target (none, invalid or dead), so a live target
            // standing exactly at the origin is also skipped.
            if (Vector2.zero == posSelfCenterPoint)
            {
                return;
            }
            Vector2 selfPos = objSprite.position;
            SpriteMoveLogic moveLogic = objSprite.logic<SpriteMoveLogic>(LogicGroup.Move);
            // Distance to the target's edge; for example, a target 3 away with radius 0.5 gives
            // 2.5.
            float dis = (posSelfCenterPoint - selfPos).magnitude - radius;

            if (m_fltStepDis < dis)
            {
                Vector2 step = (posSelfCenterPoint - selfPos).normalized * 0.1f;
                Vector2 posTarget = selfPos;
                // For example, dis 0.55 gives 5 probes. A blocked probe leaves posTarget
                // unchanged, so every later probe tests the same point and the walk stops at the
                // first blocked step.
                int count = Mathf.FloorToInt(dis / 0.1f);
                for (int i = 0; i < count; i++)
                {
                    Vector2 tempPos = posTarget + step;
                    if (objSprite.mapObj.terrain.IsStand(tempPos))
                    {
                        posTarget = tempPos;
                    }
                }
                // A move is issued only if the walk advanced at least one 0.1 step, and it has no
                // arrival callback.
                if (step.magnitude <= (posTarget - objSprite.position).magnitude)
                {
                    tickCount = 0;
                    moveLogic.m_Active.posTarget = posTarget;
                    moveLogic.m_Active.cbOnArrive = null;
                    moveLogic.m_Active.bTrigger = true;
                }
            }
        }
        /// <summary>
        /// Uses the sprite stored by OnStart, not the parameter, so OnStart must have run first.
        /// </summary>
        public override void OnEnd(NxSpriteObj objSpirit)
        {
            SpriteMoveLogic moveLogic = objSprite.logic<SpriteMoveLogic>(LogicGroup.Move);
            if (moveLogic != null)
            {
                // Targeting its own position and clearing the trigger halts any chase move still
                // in progress.
                moveLogic.m_Active.posTarget = objSprite.position;
                moveLogic.m_Active.bTrigger = false;
            }
            PlayerRobotLogic playerLogic = objSprite.logic<PlayerRobotLogic>(LogicGroup.Robot);
            if (playerLogic != null)
            {
                playerLogic.m_auto.bResetFindNextFrame = true;
            }
        }
    }
}
