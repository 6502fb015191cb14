/*
 * Drives a sprite's idle-time animations and run sounds, choosing behaviour by the numeric
 * strGroupTag. OnProcess only keeps the state suspended. All the work happens in OnRender, which
 * reads the move logic's current state, the view logic's playing animations and, for tags 1 and 2,
 * the involve logic. Tags 5 and 8 cycle between idle and relax on a timer. Tags 1, 2, 3, 4 and 10
 * pick idle or run from the move state, and only tag 1 plays footstep sounds.
 */
using UnityEngine;
using Game.Brivotra;

namespace Game.Brivotra
{
    public class AppearIdleState : BasicAppearState
    {
        /// <summary>
        /// Accumulates tick while running; a footstep check fires once it passes 0.2, and the count
        /// then restarts from zero.
        /// </summary>
        float soundTick = 0;

        public override bool BreakCondition(float curTime, IState toState)
        {
            return false;
        }
        /// <summary>
        /// Idle timer for the relax animation. onStart does not reset it, so it carries over
        /// between entries; the run branch is what zeroes it.
        /// </summary>
        float m_fltIdeTime;
        public override StateChange onStart(float curTime)
        {
            soundTick = 0;
            return StateChange.Success;
        }
        public override StateProc OnProcess(float curTime, float deltaTime, float tick)
        {
            return StateProc.Suspend;
        }

        public override void OnRender(float curTime, float tick)
        {
            if (objSprite.strGroupTag == 5 ||
                objSprite.strGroupTag == 8)
            {
                // Example: with tick 0.5, the timer reaches 9.0 on the 18th render, which is not
                // above 9.0; relax starts on the 19th at 9.5, and the timer restarts.
                m_fltIdeTime += tick;

                if (!objSprite.logic<SpriteViewLogic>(LogicGroup.View).IsActiving("relax") &&
                    !objSprite.logic<SpriteViewLogic>(LogicGroup.View).IsActiving("idle"))
                {
                    objSprite.logic<SpriteViewLogic>(LogicGroup.View).StartActive("idle", 1.0f, -1);
                }

                if (9.0f < m_fltIdeTime)
                {
                    m_fltIdeTime = 0;
                    objSprite.logic<SpriteViewLogic>(LogicGroup.View).StartActive("relax", 1.0f, -1);
                }
            }

            else if (objSprite.strGroupTag == 2 ||
                        objSprite.strGroupTag == 1 ||
                        objSprite.strGroupTag == 3 ||
                        objSprite.strGroupTag == 4 ||
                        objSprite.strGroupTag == 10
                    )
            {
                // Idle and Frozen move states share the standing animations. Active is handled
                // below, and any other move state leaves the view untouched.
                if (SpiritMoveId.Idle == objSprite.logic<SpriteMoveLogic>(LogicGroup.Move).curStateId
                    || SpiritMoveId.Frozen == objSprite.logic<SpriteMoveLogic>(LogicGroup.Move).curStateId)
                {
                    // 如果受击中，那么就不要切换了
                    if (objSprite.logic<SpriteViewLogic>(LogicGroup.View).IsActiving("beattack"))
                    {
                        return;
                    }

                    if (objSprite.strGroupTag == 2 ||
                        objSprite.strGroupTag == 1)
                    {
                        // 骑乘停止状态中，那么也不要做处理
                        if (objSprite.logic<SpriteViewLogic>(LogicGroup.View).IsActiving("ride_up") ||
                            objSprite.logic<SpriteViewLogic>(LogicGroup.View).IsActiving("ride_down"))
                        {
                            return;
                        }
                        // The timer only advances while no ride animation is playing, so ride
                        // transitions delay relax.
                        m_fltIdeTime += tick;
                        if (!objSprite.logic<SpriteViewLogic>(LogicGroup.View).IsActiving("relax") &&
                            !objSprite.logic<SpriteViewLogic>(LogicGroup.View).IsActiving("idle"))
                        {
                            objSprite.logic<SpriteViewLogic>(LogicGroup.View).StartActive("idle", 1.0f, -1);
                        }
                        // Past 12 the timer is reset even when relax is withheld because the
                        // involve logic is missing or in Fight, so the next chance comes after
                        // another 12.
                        if (12.0f < m_fltIdeTime)
                        {
                            m_fltIdeTime = 0;
                            if (objSprite.logic<SpriteInvolveLogic>(LogicGroup.Involve) != null
                                && SpiritInvolveId.Fight != objSprite.logic<SpriteInvolveLogic>(LogicGroup.Involve).curStateId)
                            {
                                objSprite.logic<SpriteViewLogic>(LogicGroup.View).StartActive("relax", 1.0f, -1);
                            }
                        }
                    }
                    else if(objSprite.strGroupTag == 10)
                    {
                        // Tag 10 lets a playing "attack" animation finish before falling back to
                        // idle.
                        if (!objSprite.logic<SpriteViewLogic>(LogicGroup.View).IsActiving("attack") &&
                            !objSprite.logic<SpriteViewLogic>(LogicGroup.View).IsActiving("idle"))
                        {
                            objSprite.logic<SpriteViewLogic>(LogicGroup.View).StartActive("idle", 1.0f, -1);
                        }
                    }
                    else 
                    {
                        if (!objSprite.logic<SpriteViewLogic>(LogicGroup.View).IsActiving("idle"))
                        {
                            objSprite.logic<SpriteViewLogic>(LogicGroup.View).StartActive("idle", 1.0f, -1);
                        }
                    }                    
                }
                // 动律状态
                else if (SpiritMoveId.Active == objSprite.logic<SpriteMoveLogic>(LogicGroup.Move).curStateId)
                {
                    if (objSprite.strGroupTag == 2 || objSprite.strGroupTag == 1)
                    {
                        // 骑乘停止状态中，那么也不要做处理
                        if (objSprite.logic<SpriteViewLogic>(LogicGroup.View).IsActiving("ride_up") ||
                           objSprite.logic<SpriteViewLogic>(LogicGroup.View).IsActiving("ride_down"))
                        {
                            return;
                        }
                    }
                    SpriteViewLogic logic = objSprite.logic<SpriteViewLogic>(LogicGroup.View);
                    // Starting run resets the idle timer, so relax counting begins afresh after
                    // each stretch of movement.
                    if (!logic.IsActiving("run"))
                    {
                        m_fltIdeTime = 0;
                        logic.StartActive("run", 1.0f, -1);
                    }
                    soundTick += tick;
                    // 怪没有
                    if (objSprite.strGroupTag == 1 && soundTick > 0.2f)
                    {
                        soundTick = 0;
                        // The mount status comes from RoleInfoModel's role info, not from this
                        // sprite, and defaults to 0; a value of 2 selects the horse sound.
                        int mountStatus = RoleInfoModel.Instance.roleBasicInfo.Get<int>("intMountStatus",0);
                        //骑马不同步声音  
                        if (mountStatus == 2)
                        {
                            // Each sound starts only when it is not already playing, so footsteps
                            // do not overlap.
                            if (!SoundManager.Instance.IsActiving("effect/sound_system_horse_run"))
                            {
                                SoundManager.Instance.PlaySound("effect/sound_system_horse_run", false, false); 
                            } 
                        }
                        else if (!SoundManager.Instance.IsActiving("effect/sound_system_run"))
                        {
                            SoundManager.Instance.PlaySound("effect/sound_system_run", false, false);
                        }
                    }
                }
            }
        }

        public override StateChange onEnd(float curTime)
        {
            return StateChange.Success;
        }
    }
}
