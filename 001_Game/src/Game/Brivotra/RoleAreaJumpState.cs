/*
 * Jumps the role from its current position to a clicked target along an arc: the peak is set above
 * the higher of the two terrain heights, the rise and fall times follow from the jump gravity, and
 * the horizontal speed is chosen so the ground distance is covered in exactly that time. The
 * gravity logic carries the vertical motion while this state moves the sprite horizontally,
 * reports to Lua every 2 units travelled, and on end restores gravity, snaps to the target and
 * hands over to idle.
 */
using System;
using System.Linq;
using UnityEngine;

namespace Game.Brivotra
{
    /// <summary>
    /// 角色点击区域跳跃状态
    /// </summary>
    public class RoleAreaJumpState : BasicMoveState
    {
        public RoleAreaJumpState ()
        {
        }

        override public bool BreakCondition (float curTime, IState toState)
        {
            // While the appear logic is in its perform state the trigger is left set, so the jump
            // starts on a later check once the performance ends.
            if (activeLogic.m_areaJump.bTrigger) {
                SpriteAppearLogic appearLogic = objSprite.logic<SpriteAppearLogic> (LogicGroup.Appear);
                if (null != appearLogic && appearLogic.curStateId == SpiritAppearId.Perfrom) {
                    return false;
                }
                activeLogic.m_areaJump.bTrigger = false;
                return true;
            }
            return false;
        }

        override public StateChange onStart (float curTime)
        {
            luaSprite = SceneManager.Instance.luaMapObj.GetLuaSpriteObj (objSprite);
            if (null != luaSprite && luaSprite.valid) {
                luaSprite.NotifyEvent (LuaSpriteEventEum.JumpFlagChange, true);
            }
            m_posPlayer = objSprite.position;
            startPos = objSprite.position;
            endPos = activeLogic.m_areaJump.posTarget;
            adjustAltitude = activeLogic.m_areaJump.adjustAltitude;
            active = activeLogic.m_areaJump.active;
            m_fltGraivty = activeLogic.m_areaJump.gravity;
            // The clamp keeps the peak at least 0.5 above the higher end point, so both height
            // differences below stay positive.
            if (adjustAltitude < 0.5f) {
                adjustAltitude = 0.5f;
            }
            m_vecHeader = endPos - startPos;
            m_vecHeader.Normalize ();
            if (Vector2.zero != m_vecHeader) {
                objSprite.header = m_vecHeader;
            }
            float fltHeight = objSprite.mapObj.terrain.PositionToAltitude (startPos);
            float fltDestHeight = objSprite.mapObj.terrain.PositionToAltitude (endPos);
            // 起点到结束点的最大高度
            float fltMaxHeight = Math.Max (fltHeight, fltDestHeight) + adjustAltitude;
            // 起点高度与最大高度的差值
            float fltHeightDiff = fltMaxHeight - fltHeight;
            // 终点高度与最大高度的差值
            float fltHeightDiffTo = fltMaxHeight - fltDestHeight;
            // Example: start ground 0, target ground 1, adjust 0.5 and gravity 48 give a peak of
            // 1.5, rise speed √(2·48·1.5) = 12, rise time 0.25 and fall time √(1/48) ≈ 0.144; a 4
            // unit distance then gives a speed of about 10.1.
            float fltFlyTime = (float)Math.Sqrt (2 * fltHeightDiffTo / m_fltGraivty);
            float fltHoverSpeed = (float)Math.Sqrt (2 * m_fltGraivty * fltHeightDiff);
            float fltHoverTime = fltHoverSpeed / m_fltGraivty;
            SpriteGravtiyLogic gravityLogic = objSprite.logic<SpriteGravtiyLogic> (LogicGroup.Gravtiy);
            gravityLogic.m_Hover.fltHoverSpeed = fltHoverSpeed;
            // The original gravity is saved before the jump gravity is set, and onEnd puts it
            // back.
            m_fltOriGravity = gravityLogic.m_Hover.fltGraivty;
            gravityLogic.m_Hover.fltGraivty = m_fltGraivty;
            float distance = (endPos - startPos).magnitude;
            m_fltSpeed = distance / (fltHoverTime + fltFlyTime);

            m_bEnd = false;
            maxTime = fltHoverTime + fltFlyTime;
            timeCount = 0f;

            SpriteAppearLogic appearLogic = objSprite.logic<SpriteAppearLogic> (LogicGroup.Appear);
            if (null != appearLogic) {
                appearLogic.m_jump.active = active;
                appearLogic.m_jump.bTrigger = true;
            }
            SoundManager.Instance.PlaySound ("effect/sound_system_jump_1", false, false);
            return StateChange.Success;
        }

        override public StateProc OnProcess (float curTime, float deltaTime, float tick)
        {
            if (m_bEnd || objSprite.position == endPos) {
                return StateProc.End;
            }
            float fltMoveDis = tick * m_fltSpeed;
            float distance = (endPos - objSprite.position).magnitude;
            if (0.01f > distance || distance < fltMoveDis) {
                objSprite.position = endPos;

                m_bEnd = true;
            } else {
                objSprite.position = objSprite.position + fltMoveDis * m_vecHeader;
            }

            UpdateToServer ();
            timeCount += tick;
            if (timeCount < maxTime) {
                // Hold is returned while the jump runs, where the other movement states here
                // return Suspend.
                return StateProc.Hold;
            }
            return StateProc.End;
        }

        override public StateChange onEnd (float curTime)
        {
            SpriteGravtiyLogic gravityLogic = objSprite.logic<SpriteGravtiyLogic> (LogicGroup.Gravtiy);
            if (null != gravityLogic) {
                gravityLogic.m_Hover.fltGraivty = this.m_fltOriGravity;
            }
            // Clearing the Active trigger and setting the Idle trigger makes MoveIdleState's break
            // check pass next.
            activeLogic.m_Active.bTrigger = false;
            activeLogic.m_Idle.bTrigger = true;
            objSprite.position = endPos;
            SceneNaviManager.Instance.OnSceneAreaJumpEnd ();

            PlayerRobotLogic robotLogic = objSprite.logic<PlayerRobotLogic> (LogicGroup.Robot);
            if (null != robotLogic) {
                robotLogic.m_auto.bResetFindNextFrame = true;
            }
            SoundManager.Instance.PlaySound ("effect/sound_system_jump_2", false, false);
            // luaSprite was fetched in onStart; UpdateToServer looks its own copy up each time and
            // also checks the map object for null.
            if (null != luaSprite && luaSprite.valid) {
                luaSprite.NotifyEvent (LuaSpriteEventEum.JumpFlagChange, false);
                luaSprite.NotifyEvent (LuaSpriteEventEum.ActiveMovePulse);
            }
            return StateChange.Success;
        }

        private void UpdateToServer ()
        {
            // Reports once the sprite has moved more than 2 units since the last report, with no
            // time throttle.
            if (2f < (m_posPlayer - objSprite.position).magnitude) {
                m_posPlayer = objSprite.position;
                LuaMapObj luaMapObj = SceneManager.Instance.luaMapObj;
                if (null != luaMapObj) {
                    LuaSpriteObj luaSprite = luaMapObj.GetLuaSpriteObj (objSprite);
                    if (null != luaSprite && luaSprite.valid) {
                        luaSprite.NotifyEvent (LuaSpriteEventEum.ActiveMovePulse);
                    }
                }
            }
        }

        private float timeCount;

        private const float JUMP_TIME = 30.0f;

        private float m_fltSpeed = 10.0f;

        private Vector2 startPos;

        private Vector2 endPos;

        private float m_fltGraivty = 48.0f;

        private Vector2 m_vecHeader;

        private bool m_bEnd;

        private string active = string.Empty;

        private float maxTime;

        private float adjustAltitude;

        private float m_fltOriGravity = 0f;

        private Vector2 m_posPlayer = Vector2.zero;

        private LuaSpriteObj luaSprite;

        private float m_altitude;
    }
}
