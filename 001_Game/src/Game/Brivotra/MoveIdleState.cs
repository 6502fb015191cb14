/*
 * Idle movement state entered when the shared idle trigger is set; while idle, and only if
 * position syncing is enabled, it reports to the Lua sprite object at most every two seconds, and
 * only when the position has changed since the last report.
 */
using UnityEngine;

namespace Game.Brivotra
{
    /// <summary>
    /// 角色静止状态
    /// </summary>
    public class MoveIdleState : BasicMoveState
    {
        public MoveIdleState ()
        {
        }

        override public bool BreakCondition (float curTime, IState toState)
        {
            // The trigger is consumed here so one request enters idle once; onEnd clears it again.
            if (activeLogic.m_Idle.bTrigger) {
                activeLogic.m_Idle.bTrigger = false;
                return true;
            }
            return false;
        }

        override public StateChange onStart (float curTime)
        {
            tickCount = 0;
            return StateChange.Success;
        }

        override public StateProc OnProcess (float curTime, float deltaTime, float tick)
        {
            if (activeLogic.m_Idle.bSysnPos) {
                UpdateToServer (tick);
            }
            return StateProc.Suspend;
        }

        override public StateChange onEnd (float curTime)
        {
            activeLogic.m_Idle.bTrigger = false;
            return StateChange.Success;
        }

        private void UpdateToServer (float tick)
        {
            tickCount += tick;
            // Strictly greater than: with a tick of 0.5 the count reaches 2.0 on the fourth tick,
            // which does not fire, and fires on the fifth at 2.5.
            if (tickCount > DisTime) {
                tickCount = 0f;
                // m_posPlayer is not reset in onStart, so the first comparison after re-entering
                // uses the last reported position.
                if (m_posPlayer != objSprite.position) {
                    m_posPlayer = objSprite.position;
                    LuaSpriteObj luaSprite = SceneManager.Instance.luaMapObj.GetLuaSpriteObj (objSprite);
                    if (null != luaSprite && luaSprite.valid) {
                        luaSprite.NotifyEvent (LuaSpriteEventEum.ActiveMovePulse);
                    }
                }
            }
        }

        private const float DisTime = 2f;

        private float tickCount = 0f;

        private Vector2 m_posPlayer = Vector2.zero;
    }
}
