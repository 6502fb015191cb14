/*
 * Idle state for the target logic. On entry it clears the chase and depute targets, and it stays
 * suspended indefinitely. It reports its break condition once per raised FreeM.bTrigger, consuming
 * the flag.
 */
using Game.Brivotra;

namespace Game.Brivotra
{
    public class TargetFreeState : BasicTargetState
    {
        public override bool BreakCondition(float curTime, IState toState)
        {
            FreeM free = activeLogic.m_Free;
            if (free.bTrigger)
            {
                free.bTrigger = false;
                return true;
            }
            return false;
        }

        public override StateChange onStart(float curTime)
        {
            ChaseM chase = activeLogic.m_Chase;
            DeputeM depute = activeLogic.m_Depute;
            chase.objChase = null;
            depute.objDepute = null;

            return StateChange.Success;
        }

        public override StateProc OnProcess(float curTime, float deltaTime, float tick)
        {
            return StateProc.Suspend; // 挂机方式为中断
        }

        public override StateChange onEnd(float curTime)
        {
            FreeM free = activeLogic.m_Free;
            // Resetting here also drops a trigger raised while this state was active.
            free.bTrigger = false;
            return StateChange.Success;
        }
    }
}
