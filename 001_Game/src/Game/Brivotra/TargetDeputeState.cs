/*
 * Runs the depute pattern chosen by the chase state. It takes the pattern when DeputeM.bTrriger is
 * set, and forwards start, process and render to it. On end it clears the depute target and
 * releases the pattern.
 */
using Game.Brivotra;

namespace Game.Brivotra
{
    public class TargetDeputeState : BasicTargetState
    {
        BaseSpriteDepute m_depute = null;
        private SpriteMoveLogic m_moveLogic;

        public override bool BreakCondition(float curTime, IState toState)
        {
            if (activeLogic.m_Depute.bTrriger)
            {
                m_depute = activeLogic.m_Depute.deputePattern;
                activeLogic.m_Depute.bTrriger = false;
                return true;
            }

            return false;
        }

        public override StateChange onStart(float curTime)
        {
            // m_depute is set only by BreakCondition, so onStart relies on that call having
            // returned true first.
            m_depute.OnStart();
            return StateChange.Success;
        }

        public override StateProc OnProcess(float curTime, float deltaTime, float tick)
        {
            if (m_depute.OnProcess(curTime, tick))
            {
                return StateProc.Suspend;
            }
            else
            {
                return StateProc.End;
            }
        }

        public override void OnRender(float curTime, float tick)
        {
            m_depute.OnRender(curTime, tick);
        }

        public override StateChange onEnd(float curTime)
        {
            DeputeM depute = activeLogic.m_Depute;
            // Clearing objDepute lets TargetChaseState.BreakCondition report true again for the
            // same chase target.
            depute.objDepute = null;
            m_depute.OnEnd();
            m_depute = null;

            return StateChange.Success;
        }
    }
}
