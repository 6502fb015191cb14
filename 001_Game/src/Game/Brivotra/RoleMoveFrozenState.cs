/*
 * Role movement state that keeps the sprite in place while the frozen or force-frozen flag is set
 * and ends as soon as both clear; for group tag 1 it also sets the appear logic's
 * performance-break flag when the skill arm can continue and an active move is waiting.
 */
using UnityEngine;

namespace Game.Brivotra
{
    /// <summary>
    /// 角色冻结状态，冻结所欲行为，停止于当前位置
    /// </summary>
    public class RoleMoveFrozenState : BasicMoveState
    {
        public RoleMoveFrozenState()
        {

        }

        override public bool BreakCondition(float curTime, IState fromState)
        {
            FrozenMVo mvo = activeLogic.m_Frozen;
            if (mvo.bFrozen || mvo.bForceFrozen)
            {
                // Coming from Active, the arrive callback is dropped and the Active trigger
                // re-set, so the move can break in again after the freeze without reporting
                // arrival.
                if (SpiritMoveId.Active == fromState.strState)
                {
                    activeLogic.m_Active.cbOnArrive = null;
                    activeLogic.m_Active.bTrigger = true;
                }
                return true;
            }
            return false;
        }

        override public StateChange onStart(float curTime)
        {
            isRole = 1 == objSprite.strGroupTag;
            if (isRole)
            {
                armLogic = objSprite.driver<SpritePlayerSkillArmDriver>(DriverGroup.SkillArm);
                appearLogic = objSprite.logic<SpriteAppearLogic>(LogicGroup.Appear);
            }
            return StateChange.Success;
        }

        override public StateProc OnProcess(float curTime, float deltaTime, float tick)
        {
            FrozenMVo mvo = activeLogic.m_Frozen;
            if (!mvo.bFrozen && !mvo.bForceFrozen)
            {
                return StateProc.End;
            }
            // armLogic and appearLogic are only fetched for group tag 1, and isRole guards their
            // use here.
            if (isRole && armLogic.canContinueSkill && activeLogic.m_Active.bTrigger)
            {
                appearLogic.m_Perf.bBreak = true;
            }
            return StateProc.Suspend;
        }

        override public StateChange onEnd(float curTime)
        {
            return StateChange.Success;
        }

        private SpritePlayerSkillArmDriver armLogic;
        private SpriteAppearLogic appearLogic;
        private bool isRole;

    }
}
