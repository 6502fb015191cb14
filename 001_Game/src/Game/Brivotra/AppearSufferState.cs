/*
 * Handles a hit on a sprite, reading the pending hit from activeLogic.m_Suff. The break condition
 * always consumes the trigger and then branches on strGroupTag. Tags 1 and 2 only turn the sprite
 * and play the hit animation in place, and they never enter the state. Tags 3 and 4 hand the hit
 * force to the force logic and enter the state only when the view is of perform type. Inside the
 * state, movement stays frozen until the force logic reaches balance and the hit animation has
 * finished.
 */
using UnityEngine;

namespace Game.Brivotra
{
    ///受击动作
    public class AppearSufferState : BasicAppearState
    {

        public AppearSufferState()
        {
        }

        public override bool BreakCondition(float curTime, IState toState)
        {
            SuffMVo suff = activeLogic.m_Suff;
            if (suff.bTrigger)
            {
                suff.bTrigger = false;
                if (objSprite.strGroupTag == 2
                    || objSprite.strGroupTag == 1)
                {
                    // A hit does not turn or animate the sprite when the state it is moving to is
                    // the perform state.
                    if (toState.strState != SpiritAppearId.Perfrom)
                    {
                        //技能 打断
                        objSprite.header = suff.header;
                        if (!objSprite.logic<SpriteViewLogic>(LogicGroup.View).IsActiving("beattack"))
                        {
                            objSprite.logic<SpriteViewLogic>(LogicGroup.View).StartActive("beattack", 1, -1);
                        }
                    }
                    // The force data is cleared here because the state is not entered for these
                    // tags, so onEnd would not reset it.
                    suff.fltVerForce = 0;
                    suff.fltHorForce = 0;
                    suff.position = Vector2.zero;
                    suff.header = Vector2.zero;
                    suff.bFromPlayer = false;
                }

                if (objSprite.strGroupTag == 3
                 || objSprite.strGroupTag == 4)
                {
                    SpriteForceLogic forceLogic = objSprite.logic<SpriteForceLogic>(LogicGroup.Force);
                    if (null != forceLogic)
                    {
                        objSprite.header = suff.header;
                        TakenMVo taken = forceLogic.m_Taken;
                        taken.fltVerForce = suff.fltVerForce;
                        taken.fltVerRate = 0.1f;
                        // The push goes against the facing. For example, a header of (1, 0) with a
                        // horizontal force of 5 gives a horizontal force of (-5, 0) on the taken
                        // data.
                        taken.vecHorForce = -objSprite.header.normalized * suff.fltHorForce;
                        taken.fltHorRate = 0.1f;
                    }
                    suff.bFromPlayer = false;

                    SpriteViewLogic viewLogic = objSprite.logic<SpriteViewLogic>(LogicGroup.View);
                    if(null != viewLogic && viewLogic.property.bIsPerformType)
                    {
                        objSprite.logic<SpriteViewLogic>(LogicGroup.View).StartActive("beattack", 1, -1);
                        return true;
                    }

                }
                // Tags other than 1 to 4 also end up here, with the trigger already consumed.
                return false;
            }
            return false;
        }

        public override StateChange onStart(float curTime)
        {
            SuffMVo suff = activeLogic.m_Suff;
            objSprite.logic<SpriteMoveLogic>(LogicGroup.Move).m_Frozen.bFrozen = true;
            return StateChange.Success;
        }

        public override StateProc OnProcess(float curTime, float deltaTime, float tick)
        {
            SpriteForceLogic forceLogic = objSprite.logic<SpriteForceLogic>(LogicGroup.Force);
            // Without a force logic the state keeps suspending.
            if (null != forceLogic && ForceStateId.Blance == forceLogic.curStateId)
            {
                if (!objSprite.logic<SpriteViewLogic>(LogicGroup.View).IsActiving("beattack"))
                {
                    return StateProc.End;
                }
                return StateProc.Suspend;
            }
            return StateProc.Suspend;
        }

        public override StateChange onEnd(float curTime)
        {

            SpriteMoveLogic moveLogic = objSprite.logic<SpriteMoveLogic>(LogicGroup.Move);

            if (null != moveLogic)
            {
                moveLogic.m_Frozen.bFrozen = false;
            }

            SuffMVo suffMVo = activeLogic.m_Suff;
            suffMVo.fltVerForce = 0;
            suffMVo.fltHorForce = 0;
            suffMVo.position = Vector2.zero;
            suffMVo.header = Vector2.zero;
            suffMVo.bTrigger = false;

            return StateChange.Success;
        }
    }
}
