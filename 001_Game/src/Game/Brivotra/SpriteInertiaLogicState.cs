/*
 * Balance and slide states of the inertia logic: balance zeroes the shared slide data on entry and
 * idles, while slide moves the sprite along the slide direction each tick, slowing it by friction
 * only on the ground, until the speed reaches zero or the next step leaves valid terrain.
 */
using UnityEngine;

namespace Game.Brivotra
{
    /// <summary>
    /// 精灵惯性平衡状态
    /// 1. 精灵停滞状态，平衡+悬浮状态
    /// </summary>
    public class FrictionStateBlance : BasicSpriteState
    {
        public FrictionStateBlance()
        {
        }

        override public bool BreakCondition(float curTime, IState toState)
        {
            return false;
        }

        override public StateChange onStart(float curTime)
        {
            SlideMVo mvo = objSprite.logic<SpriteInertiaLogic>(LogicGroup.Inertia).m_Slide;
            // Zeroing both keeps FrictionStateSlide's break check false until both are set again.
            mvo.fltSlideSpeed = 0f;
            mvo.fltSlideHeader = Vector2.zero;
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
    }

    /// <summary>
    /// 精灵惯性滑行状态
    /// 惯性滑行状态，水平恒速+水平摩擦
    /// </summary>
    public class FrictionStateSlide : BasicSpriteState
    {
        public FrictionStateSlide()
        {
        }

        override public bool BreakCondition(float curTime, IState toState)
        {
            return Vector2.zero != inertialLogic.m_Slide.fltSlideHeader && 0 != inertialLogic.m_Slide.fltSlideSpeed;
        }

        override public StateChange onStart(float curTime)
        {
            return StateChange.Success;
        }

        override public StateProc OnProcess(float curTime, float deltaTime, float tick)
        {
            SlideMVo mvo = inertialLogic.m_Slide;
            // The next step is checked with the speed before friction, and the state ends without
            // moving if that point is not valid terrain.
            if (!objSprite.mapObj.terrain.isValid(objSprite.position + mvo.fltSlideHeader * mvo.fltSlideSpeed * tick))
            {
                return StateProc.End;
            }
            // Friction applies only at height zero or below; in the air the speed is kept.
            // Example: speed 3, factor 10 and tick 0.1 leave 2, clamped at 0.
            if (0f >= objSprite.height)
            {
                mvo.fltSlideSpeed -= mvo.fltFrictionFactor * tick;
                mvo.fltSlideSpeed = 0 > mvo.fltSlideSpeed ? 0 : mvo.fltSlideSpeed;
            }
            objSprite.position += mvo.fltSlideHeader * mvo.fltSlideSpeed * tick;
            // The step just taken used the reduced speed, and the state ends once that speed is
            // zero.
            return 0 != mvo.fltSlideSpeed ? StateProc.Suspend : StateProc.End;
        }

        override public StateChange onEnd(float curTime)
        {
            return StateChange.Success;
        }

        /// <summary>
        /// Looked up on first use and cached.
        /// </summary>
        private SpriteInertiaLogic inertialLogic
        {
            get
            {
                if (null == m_inertialLogic)
                {
                    m_inertialLogic = objSprite.logic<SpriteInertiaLogic>(LogicGroup.Inertia);
                }
                return m_inertialLogic;
            }
        }

        private SpriteInertiaLogic m_inertialLogic;
    }
}
