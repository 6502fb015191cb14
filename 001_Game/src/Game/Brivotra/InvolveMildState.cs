/*
 * Mild involvement state that does nothing: it never breaks in and never ends on its own.
 */
using UnityEngine;
namespace Game.Brivotra
{
    /// <summary>
    /// 轻度介入状态
    /// </summary>
    public class InvolveMildState : BasicInvolveState
    {

        public override bool BreakCondition(float curTime, IState toState)
        {
            return false;
        }

        public override StateChange onStart(float curTime)
        {
            return StateChange.Success;
        }

        public override StateProc OnProcess(float curTime, float deltaTime, float tick)
        {
            // Suspend keeps this state running until another state takes over.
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
