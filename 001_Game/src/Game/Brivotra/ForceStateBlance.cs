/*
 * Idle balance state of the force logic: on start it caches the taken, hover and slide data of the
 * force, gravity and inertia logics, and on each tick it suspends without moving anything, so it
 * holds until another state takes over.
 */
using UnityEngine;

namespace Game.Brivotra
{
    /// <summary>
    /// 精灵力平衡状态
    /// 1. 精灵静止状态
    /// </summary>
    public class ForceStateBlance : BasicSpriteState
    {
        public ForceStateBlance()
        {
        }

        override public bool BreakCondition(float curTime, IState toState)
        {
            // Always false, so this state never breaks in through its own check.
            return false;
        }

        override public StateChange onStart(float curTime)
        {
            taken = objSprite.logic<SpriteForceLogic>(LogicGroup.Force).m_Taken;
            hover = objSprite.logic<SpriteGravtiyLogic>(LogicGroup.Gravtiy).m_Hover;
            slide = objSprite.logic<SpriteInertiaLogic>(LogicGroup.Inertia).m_Slide;
            return StateChange.Success;
        }

        override public StateProc OnProcess(float curTime, float deltaTime, float tick)
        {
            return StateProc.Suspend;
        }

        override public StateChange onEnd(float curTime)
        {
            return StateChange.Success;
        }

        private TakenMVo taken;
        private HoverMVo hover;
        private SlideMVo slide;
    }
}
