/*
 * Appearance state for collecting, entered once the appear logic's collect data holds any state
 * other than None. It freezes the sprite's movement while it is active. The freeze set in onStart
 * is undone in onEnd, so the two must stay paired.
 */
using UnityEngine;
using Game.Brivotra;

namespace Game.Brivotra
{
    public class AppearCollectState : BasicAppearState
    {
        bool startActive = false;

        /// <summary>
        /// Reads the CollectMVo that the owning appear logic shares with other code; any
        /// collectState other than CollectDeputeId.None allows entry.
        /// </summary>
        public override bool BreakCondition(float curTime, IState fromState)
        {
            CollectMVo move = activeLogic.m_Colt;
            if(move.collectState != CollectDeputeId.None)
            {
                return true;
            }
            return false;
        }

        public override StateChange onStart(float curTime)
        {
            // The move logic is looked up and null-checked on each use, so sprites without one
            // still start and end cleanly.
            if (objSprite.logic<SpriteMoveLogic>(LogicGroup.Move) != null)
            {
                objSprite.logic<SpriteMoveLogic>(LogicGroup.Move).m_Frozen.bFrozen = true;
            }
            return StateChange.Success;
        }

        public override StateProc OnProcess(float curTime, float deltaTime, float tick)
        {
            CollectMVo move = activeLogic.m_Colt;
            return move.collectState == CollectDeputeId.None ? StateProc.Suspend : StateProc.End;
        }

        public override StateChange onEnd(float curTime)
        {
            if (objSprite.logic<SpriteMoveLogic>(LogicGroup.Move) != null)
            {
                objSprite.logic<SpriteMoveLogic>(LogicGroup.Move).m_Frozen.bFrozen = false;
            }
            return StateChange.Success;
        }
    }
}
