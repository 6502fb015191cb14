/*
 * Keeps a sprite in its "fly" animation. BreakCondition never allows entry and the process step
 * ends at once, so all of the effect is in OnRender, which restarts the looping "fly" animation
 * whenever it is not playing.
 */
using UnityEngine;
using Game.Brivotra;

namespace Game.Brivotra
{
    public class AppearFlyState : BasicAppearState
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
            return StateProc.End;
        }

        public override StateChange onEnd(float curTime)
        {
            return StateChange.Success;
        }

        public override void OnRender(float curTime, float tick)
        {
            if (!objSprite.logic<SpriteViewLogic>(LogicGroup.View).IsActiving("fly"))
            {
                objSprite.logic<SpriteViewLogic>(LogicGroup.View).StartActive("fly", 1.0f, -1);
            }
        }
    }
}
