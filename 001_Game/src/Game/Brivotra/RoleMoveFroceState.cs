/*
 * Forced move: pushes the sprite along the passive header at the passive speed until it reaches
 * the passive target, would overshoot it, or runs past a time limit, then sets the active target
 * to where it stopped and reports to Lua if it moved more than 0.5.
 */
using UnityEngine;

namespace Game.Brivotra
{
    /// <summary>
    /// 角色位移强制状态
    /// </summary>
    public class RoleMoveFroceState : BasicMoveState
    {
        public RoleMoveFroceState()
        {
        }

        override public bool BreakCondition(float curTime, IState toState)
        {
            if (activeLogic.m_Passive.bTrigger)
            {
                activeLogic.m_Passive.bTrigger = false;
                return true;
            }
            return false;
        }

        override public StateChange onStart(float curTime)
        {
            m_posPlayer = objSprite.position;
            objSprite.header = activeLogic.m_Passive.header;
            header = activeLogic.m_Passive.header.normalized;
            targetPos = activeLogic.m_Passive.position;
            fltSpeed = activeLogic.m_Passive.fltSpeed;
            if (fltSpeed > 0)
            {
                // The limit is the straight travel time plus 0.5, e.g. 3 units at speed 6 give
                // 1.0; it ends the move when the header does not lead onto the target.
                overTime = (targetPos - objSprite.position).magnitude / fltSpeed + 0.5f;
            }
            overCount = 0;
            return StateChange.Success;
        }

        override public StateProc OnProcess(float curTime, float deltaTime, float tick)
        {
            MovePMVo mvo = activeLogic.m_Passive;
            // The live passive speed decides whether to move, while the step uses the speed cached
            // in onStart; a speed of zero or less ends the state at once.
            if (0f < mvo.fltSpeed)
            {
                Vector2 fltMoveDistance = header * fltSpeed * tick;
                if (targetPos == objSprite.position ||
                    fltMoveDistance.sqrMagnitude >= (targetPos - objSprite.position).sqrMagnitude)
                {
                    objSprite.position = targetPos;
                    return StateProc.End;
                }
                else
                {
                    objSprite.position += fltMoveDistance;
                    overCount += tick;
                    if (overCount > overTime)
                    {
                        return StateProc.End;
                    }
                    else
                    {
                        return StateProc.Suspend;
                    }
                }

            }
            return StateProc.End;
        }

        override public StateChange onEnd(float curTime)
        {
            MoveAMVo mvo = activeLogic.m_Active;
            // The active target is set to the stop point and its trigger cleared, so a pending
            // active move does not break in.
            mvo.posTarget = objSprite.position;
            mvo.bTrigger = false;
            // Passing DisTime as the tick meets the time threshold, so the report depends only on
            // the distance moved since onStart.
            UpdateToServer(DisTime);
            return StateChange.Success;
        }

        private void UpdateToServer(float tick)
        {
            tickCount += tick;
            if (tickCount >= DisTime)
            {
                if (0.5f < (m_posPlayer - objSprite.position).magnitude)
                {
                    tickCount = 0f;
                    m_posPlayer = objSprite.position;
                    LuaSpriteObj luaSprite = SceneManager.Instance.luaMapObj.GetLuaSpriteObj(objSprite);
                    if (null != luaSprite && luaSprite.valid)
                    {
                        luaSprite.NotifyEvent(LuaSpriteEventEum.ActiveMovePulse);
                    }
                }
            }
        }

        private const float DisTime = 0.5f;

        private float overTime;

        private float overCount;

        private float tickCount = 0f;

        private Vector2 header;

        private Vector2 targetPos;

        private float fltSpeed;

        private Vector2 m_posPlayer = Vector2.zero;
    }
}
