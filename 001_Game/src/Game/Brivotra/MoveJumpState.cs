/*
 * Resumes a jump that is already under way: from how far the sprite has travelled from the jump's
 * start it works out the altitude and vertical speed it should have now, hands that speed and the
 * jump gravity to the gravity logic, then moves the sprite in a straight line to the target at the
 * horizontal speed. The original gravity is saved on start and restored on end, where the sprite
 * is also snapped to the target.
 */
using System;
using UnityEngine;

namespace Game.Brivotra
{
    public class MoveJumpState : BasicMoveState
    {
        public MoveJumpState ()
        {
        }

        override public bool BreakCondition (float curTime, IState toState)
        {
            // Consumes the shared area-jump trigger, the same one RoleAreaJumpState checks.
            if (activeLogic.m_areaJump.bTrigger) {
                activeLogic.m_areaJump.bTrigger = false;
                return true;
            }
            return false;
        }

        override public StateChange onStart (float curTime)
        {
            startPos = activeLogic.m_areaJump.startPos;
            endPos = activeLogic.m_areaJump.posTarget;
            m_fltAltitude = activeLogic.m_areaJump.fltAltitude;
            m_fltHorSpeed = activeLogic.m_areaJump.fltHorSpeed;
            m_fltVerSpeed = activeLogic.m_areaJump.fltVerSpeed;
            m_fltGraivty = activeLogic.m_areaJump.gravity;
            maxTime = activeLogic.m_areaJump.fltTime;
            active = activeLogic.m_areaJump.active;

            float distance = (objSprite.position - startPos).magnitude;
            // time is how long the jump has already run, endTime is when it peaks, and resV is the
            // vertical speed now. Example: horizontal speed 10, vertical speed 12, gravity 48 and
            // 1 unit travelled give time 0.1, endTime 0.25 and resV 7.2.
            float time = distance / m_fltHorSpeed;
            float endTime = m_fltVerSpeed / m_fltGraivty;
            float endV = m_fltVerSpeed;
            float resV = endV - m_fltGraivty * time;
            float maxHeight = m_fltAltitude + endV * endV / (2 * m_fltGraivty);
            // Before the peak, height gained is (12² − 7.2²) / 96 = 0.96 in the example; after it,
            // height is the peak minus the fall g·dt²/2 since the peak.
            if (time <= endTime) {
                float h = (endV * endV - resV * resV) / (2 * m_fltGraivty);
                altitude = m_fltAltitude + h;
            } else {
                float dt = time - endTime;
                float h = dt * dt * m_fltGraivty / 2;
                altitude = maxHeight - h;
            }

            position = objSprite.position;
            objSprite.altitude = altitude;
            m_vecHeader = endPos - startPos;
            m_vecHeader.Normalize ();
            // Normalizing a zero vector yields zero when start and target coincide, so the header
            // is kept as it was.
            if (Vector2.zero != m_vecHeader) {
                objSprite.header = m_vecHeader;
            }
            SpriteGravtiyLogic gravityLogic = objSprite.logic<SpriteGravtiyLogic> (LogicGroup.Gravtiy);
            gravityLogic.m_Hover.fltHoverSpeed = resV;
            m_fltOriGravity = gravityLogic.m_Hover.fltGraivty;
            gravityLogic.m_Hover.fltGraivty = this.m_fltGraivty;

            SpriteAppearLogic appearLogic = objSprite.logic<SpriteAppearLogic> (LogicGroup.Appear);
            if (null != appearLogic) {
                appearLogic.m_jump.active = active;
                appearLogic.m_jump.bTrigger = true;
            }
            // If the jump has already run its full time, the first OnProcess ends it at once.
            if (time < maxTime) {
                m_bEnd = false;
            } else {
                m_bEnd = true;
            }
            timeCount = 0f;
            return StateChange.Success;
        }

        override public StateProc OnProcess (float curTime, float deltaTime, float tick)
        {
            // position is the state's own copy of the sprite position, advanced by the same steps.
            if (m_bEnd || position == endPos) {
                return StateProc.End;
            }
            
            float fltMoveDis = tick * m_fltHorSpeed;
            float distance = (endPos - position).magnitude;
            if (0.01f > distance || distance < fltMoveDis) {
                objSprite.position = endPos;
                m_bEnd = true;
            } else {
                position = position + fltMoveDis * m_vecHeader;
                objSprite.position = position;
            }
            timeCount += tick;
            // timeCount starts at zero on entry, so maxTime is counted from entering this state,
            // not from the jump's start.
            if (timeCount < maxTime) {
                return StateProc.Suspend;
            }
            return StateProc.End;
        }

        override public StateChange onEnd (float curTime)
        {
            SpriteGravtiyLogic gravityLogic = objSprite.logic<SpriteGravtiyLogic> (LogicGroup.Gravtiy);
            if (null != gravityLogic) {
                gravityLogic.m_Hover.fltGraivty = this.m_fltOriGravity;
            }
            objSprite.position = endPos;
            return StateChange.Success;
        }

        private float timeCount;

        private Vector2 startPos;

        private Vector2 endPos;

        private float m_fltHorSpeed = 10.0f;

        private float m_fltVerSpeed = 10.0f;

        private float m_fltGraivty = 48.0f;

        private float m_fltOriGravity = 48.0f;

        private bool m_bEnd;

        private Vector2 m_vecHeader;

        private float maxTime;

        private float m_fltAltitude;

        private Vector2 position;

        private float altitude;

        private string active = string.Empty;
    }
}
