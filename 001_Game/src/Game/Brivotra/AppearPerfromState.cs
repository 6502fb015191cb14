/*
 * Plays a queued performance as an appear state. On start it moves the pending phase and range
 * from the shared PerfMVo into its shot slots and starts them. Each tick it drives the range and
 * then the phase, staying suspended while the phase reports it is still running. On end it ends
 * both, then clears the slots and the break flag.
 */
namespace Game.Brivotra
{
    public class AppearPerfromState : BasicAppearState
    {

        public AppearPerfromState()
        {
        }

        /// <summary>
        /// A pending trigger may interrupt this state only when fromState is the Perfrom state or
        /// when the move logic is not Frozen. The trigger flag is consumed when that happens.
        /// </summary>
        public override bool BreakCondition(float curTime, IState fromState)
        {
            PerfMVo vo = activeLogic.m_Perf;
            if (vo.bTrigger)
            {
                if (fromState.strState == SpiritAppearId.Perfrom
                    || objSprite.logic<SpriteMoveLogic>(LogicGroup.Move).curStateId != SpiritMoveId.Frozen)
                {
                    vo.bTrigger = false;
                    return true;
                }
            }
            return false;
        }

        public override StateChange onStart(float curTime)
        {
            PerfMVo vo = activeLogic.m_Perf;
            // The trigger slots are emptied, so this state runs only what they held at start, and
            // a later performance must fill them again.
            vo.shotPhase = vo.triggerPhase;
            vo.shotRange = vo.triggerRange;
            vo.triggerPhase = null;
            vo.triggerRange = null;

            if (vo.shotPhase != null)
            {
                vo.shotPhase.OnStart(objSprite);
            }
            if (vo.shotRange != null)
            {
                vo.shotRange.OnStart(objSprite);
            }

            SpriteMoveLogic move = objSprite.logic<SpriteMoveLogic>(LogicGroup.Move);
            // Any pending area-jump trigger is dropped when a performance starts.
            move.m_areaJump.bTrigger = false;
            return StateChange.Success;
        }

        public override StateProc OnProcess(float curTime, float deltaTime, float tick)
        {
            PerfMVo vo = activeLogic.m_Perf;
            if (vo.bBreak)
            {
                return StateProc.End;
            }
            // The range is ticked before the phase. With no phase, the state ends after a single
            // tick.
            if (vo.shotRange != null)
            {
                vo.shotRange.OnProcess(objSprite, curTime, deltaTime, tick);
            }
            if (vo.shotPhase != null)
            {
                // A phase that returns true keeps the state suspended, and false ends it.
                if (vo.shotPhase.OnProcess(objSprite, curTime, deltaTime, tick))
                    return StateProc.Suspend;
                return StateProc.End;
            }
            return StateProc.End;
        }

        public override StateChange onEnd(float curTime)
        {
            PerfMVo vo = activeLogic.m_Perf;
            if (vo.shotPhase != null)
            {
                vo.shotPhase.OnEnd(objSprite);
            }
            if (vo.shotRange != null)
            {
                vo.shotRange.OnEnd(objSprite);
            }
            vo.shotPhase = null;
            vo.shotRange = null;
            vo.bBreak = false;
            return StateChange.Success;
        }
    }
}
