/*
 * Chasing state: while the chase target stays valid, it orders a navigation move toward it. On
 * each tick it also asks DeputeFactory for a pattern for the current depute target. When that
 * pattern's condition holds, it raises DeputeM.bTrriger for TargetDeputeState to pick up. A
 * missing or invalid target clears both targets and ends the state.
 */
using Game.Brivotra;

namespace Game.Brivotra
{
    public class TargetChaseState : BasicTargetState
    {
        private SpriteMoveLogic m_moveLogic;

        public override bool BreakCondition(float curTime, IState toState)
        {
            ChaseM chase = activeLogic.m_Chase;
            DeputeM depute = activeLogic.m_Depute;
            // True only for a live target that differs from the depute target. onStart copies the
            // chase target into objDepute, so the same target reports false until objDepute is
            // cleared.
            if (chase.objChase != null && chase.objChase.valid && chase.objChase != depute.objDepute)
            {
                return true;
            }
            return false;
        }

        public override StateChange onStart(float curTime)
        {
            ChaseM chase = activeLogic.m_Chase;
            DeputeM depute = activeLogic.m_Depute;
            m_moveLogic = objSprite.logic<SpriteMoveLogic>(LogicGroup.Move);
            depute.objDepute = chase.objChase;

            return StateChange.Success;
        }

        public override StateProc OnProcess(float curTime, float deltaTime, float tick)
        {
            ChaseM chase = activeLogic.m_Chase;
            DeputeM depute = activeLogic.m_Depute;
            if (chase.objChase == null || !chase.objChase.valid)
            {
                chase.objChase = null;
                depute.objDepute = null;
                return StateProc.End;
            }
            else if (depute.objDepute != null)
            {
                // A new pattern is created on every tick while objDepute is set, replacing the
                // previous one.
                depute.deputePattern = DeputeFactory.CreateDepute(objSprite, depute.objDepute);
                if (depute.deputePattern != null)
                {
                    depute.deputePattern.fromSprite = objSprite;
                    depute.deputePattern.toSprite = depute.objDepute;
                    if (depute.deputePattern.OnCondition())
                    {
                        depute.bTrriger = true;
                        return StateProc.Suspend;
                    }
                }
            }

            // A move order is issued only when movement is not already Active. The destination is
            // therefore the target's position at that moment, not one refreshed on each tick.
            if (SpiritMoveId.Active != m_moveLogic.curStateId)
            {
                m_moveLogic.m_Active.posTarget = chase.objChase.position;
                m_moveLogic.m_Active.bNaviMove = true;
                m_moveLogic.m_Active.cbOnArrive = null;
                m_moveLogic.m_Active.bTrigger = true;
            }
            return StateProc.Suspend; // 挂机方式为中断
        }

        public override StateChange onEnd(float curTime)
        {
            if (activeLogic.m_Chase.objChase != null)
            {
            }
            return StateChange.Success;
        }
    }
}
