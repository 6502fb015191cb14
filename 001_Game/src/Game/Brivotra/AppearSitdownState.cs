/*
 * Keeps a sprite in the sitting animation named by active, with m_sit.bSitdown set for as long as
 * the state runs. Entry consumes m_sit.bTrigger, exit consumes m_sit.bBreak, and onEnd clears
 * bSitdown.
 */
using UnityEngine;

namespace Game.Brivotra
{
    /// 打坐动作
    public class AppearSitdownState : BasicAppearState
    {
        /// <summary>
        /// This is public, so a different sit animation name can be set before the state starts.
        /// </summary>
        public string active = "dazuo";

        public AppearSitdownState()
        {
        }

        public override bool BreakCondition(float curTime, IState toState)
        {
            if (activeLogic.m_sit.bTrigger)
            {
                activeLogic.m_sit.bTrigger = false;
                return true;
            }
            return false;
        }

        public override StateChange onStart(float curTime)
        {
            activeLogic.m_sit.bSitdown = true;
            objSprite.logic<SpriteViewLogic>(LogicGroup.View).StartActive(active, 1, -1);
            return StateChange.Success;
        }

        public override StateProc OnProcess(float curTime, float deltaTime, float tick)
        {
            if (activeLogic.m_sit.bBreak)
            {
                activeLogic.m_sit.bBreak = false;
                return StateProc.End;
            }

            // The animation is restarted whenever it stops, so the pose lasts until the break flag
            // is set.
            if (!objSprite.logic<SpriteViewLogic>(LogicGroup.View).IsActiving(active))
            {
                objSprite.logic<SpriteViewLogic>(LogicGroup.View).StartActive(active, 1, -1);
            }
            return StateProc.Suspend;
        }

        public override StateChange onEnd(float curTime)
        {
            activeLogic.m_sit.bSitdown = false;
            return StateChange.Success;
        }
    }
}
