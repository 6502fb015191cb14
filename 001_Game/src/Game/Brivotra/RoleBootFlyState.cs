/*
 * Timed boot-flight state: the break check takes the up or down direction from the shared trigger,
 * then the state waits a fixed 0.2 delay, runs for a duration chosen by direction, and on end runs
 * the one-shot end callback and, for a downward flight, sets the appear logic's boot-fly break
 * flag.
 */
using UnityEngine;

namespace Game.Brivotra
{
    /// <summary>
    /// 角色靴子飞行状态
    /// </summary>
    public class RoleBootFlyState : BasicMoveState
    {
        public RoleBootFlyState ()
        {

        }

        override public bool BreakCondition (float curTime, IState toState)
        {
            if (activeLogic.m_bootFly.bTrigger) {
                activeLogic.m_bootFly.bTrigger = false;
                // bUp is read here, before onStart, so it is set by the time the duration is
                // chosen.
                bUp = activeLogic.m_bootFly.bUp;
                return true;
            }
            return false;
        }

        override public StateChange onStart (float curTime)
        {
            lastTime = bUp ? 1.133f : 1.267f;
            delayTime = 0.2f;
            return StateChange.Success;
        }

        override public StateProc OnProcess (float curTime, float deltaTime, float tick)
        {
            // The tick that finishes the delay is not taken from lastTime, even if it overshoots
            // the delay.
            if (delayTime > 0) {
                delayTime -= tick;
                return StateProc.Suspend;
            }
            lastTime -= tick;
            if (lastTime <= 0) {
                return StateProc.End;
            }
            return StateProc.Suspend;
        }

        override public StateChange onEnd (float curTime)
        {
            if (null != activeLogic.m_bootFly.onEnd) {
                activeLogic.m_bootFly.onEnd ();
                activeLogic.m_bootFly.onEnd = null;
            }
            if (!bUp) {
                SpriteAppearLogic appearLogic = objSprite.logic<SpriteAppearLogic> (LogicGroup.Appear);
                if (null != appearLogic) {
                    appearLogic.m_bootFly.bBreak = true;
                }
            }
            return StateChange.Success;
        }

        private bool bUp;
        private FollowPlayerCameraStrategy followStrategy;
        private float lastTime;
        private float delayTime = 0.2f;
    }
}
