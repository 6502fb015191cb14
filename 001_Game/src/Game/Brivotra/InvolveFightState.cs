/*
 * Combat involvement state. It is entered when the sprite starts suffering or performing, or when
 * the owner's involve logic has a pending bHurt flag, which this check consumes. While active, it
 * counts time only in Idle appear states and resets the count on suffer or perform. The state ends
 * after 1 second of idle.
 */
using UnityEngine;
namespace Game.Brivotra
{
    public class InvolveFightState : BasicRobotState
    {
        float m_fltKeepTime = 0f;

        public override bool BreakCondition(float curTime, IState toState)
        {
            int curAppearState = objSprite.logic<SpriteAppearLogic>(LogicGroup.Appear).curStateId;
            //受击或者表演时切换进战斗状态
            if (SpiritAppearId.Suffer == curAppearState || SpiritAppearId.Perfrom == curAppearState)
            {
                return true;
            }

            //浪子特例：每次普通攻击后，都需要切换至状态，以销毁战斗状态
            if (objOwner.logic<SpriteInvolveLogic>(LogicGroup.Involve).m_Involve.bHurt)
            {
                // The flag is cleared as soon as it triggers entry, so one hurt event causes one
                // entry.
                objOwner.logic<SpriteInvolveLogic>(LogicGroup.Involve).m_Involve.bHurt = false;
                return true;
            }
            return false;
        }

        public override StateChange onStart(float curTime)
        {
            m_fltKeepTime = 0f;

            return StateChange.Success;
        }

        public override StateProc OnProcess(float curTime, float deltaTime, float tick)
        {
            int curAppearState = objSprite.logic<SpriteAppearLogic>(LogicGroup.Appear).curStateId;

            //检查是否有表演或者受击，设置持续时间
            if (SpiritAppearId.Suffer == curAppearState || SpiritAppearId.Perfrom == curAppearState)
            {
                m_fltKeepTime = 0f;
            }

            //如果空闲则进行计数
            if (SpiritAppearId.Idle == curAppearState)
            {
                // Other appear states neither add to the count nor reset it. With a tick of 0.25,
                // four idle ticks reach 1 and end the state.
                m_fltKeepTime += tick;
            }
            //1S之后结束战斗状态
            if (1f <= m_fltKeepTime)
            {
                return StateProc.End;
            }
            return StateProc.Suspend;
        }

        public override void OnRender(float curTime, float tick)
        {

        }

        public override StateChange onEnd(float curTime)
        {
            return StateChange.Success;
        }
    }
}
