/*
 * Plays a sprite's death. Entry is driven by a one-shot trigger on the shared DeadMVo, onStart
 * freezes movement and pushes the sprite back against its facing, and OnProcess waits for the
 * "death" animation. The sprite is removed from the scene in onEnd only when OnProcess itself
 * ended the state. onEnd also restores view and movement and drops the player's target if it
 * pointed at this sprite.
 */
using UnityEngine;
using Game.Brivotra;

namespace Game.Brivotra
{
    public class AppearDeadState : BasicAppearState
    {
        /// <summary>
        /// Set only by OnProcess when it ends the state, so a death cut short by another transition
        /// leaves the sprite in the scene.
        /// </summary>
        bool onEndRemove = false;

        public override bool BreakCondition(float curTime, IState fromState)
        {
            // Consumes bTrigger, so one trigger allows at most one entry. Re-entry from Dead
            // counts a combo and scales fltGavityRate by 0.8; entry from any other state resets
            // both. Example: five re-triggers while already dead give intComboCount 5 and a rate
            // of 0.8^5 ≈ 0.33, and that fifth one is refused.
            DeadMVo move = activeLogic.m_Dead;
            if (move.bTrigger)
            {
                move.bTrigger = false;
                if (SpiritAppearId.Dead != fromState.strState)
                {
                    move.intComboCount = 0;
                    move.fltGavityRate = 1.0f;
                }
                else
                {
                    ++move.intComboCount;
                    move.fltGavityRate = move.fltGavityRate * 0.8f;
                }
                if (5 <= move.intComboCount)
                {
                    return false;
                }
                return true;
            }
            return false;
        }

        public override StateChange onStart(float curTime)
        {

            DeadMVo move = activeLogic.m_Dead;
            move.bPlayingDeath = true;
            // Unlike onEnd, this dereferences the move and view logics directly, so a dying sprite
            // must have both.
            objSprite.logic<SpriteMoveLogic>(LogicGroup.Move).m_Frozen.bFrozen = true;
            objSprite.header = activeLogic.m_Dead.header;
            {
                SpriteForceLogic logic = objSprite.logic<SpriteForceLogic>(LogicGroup.Force);
                if (logic != null)
                {
                    SuffMVo take = activeLogic.m_Suff;
                    TakenMVo mvo = logic.m_Taken;

                    // The knock-back adds 2 to each suffer force, and the horizontal push runs
                    // opposite the facing. Example: header (3,4) with fltHorForce 1 gives
                    // normalized (0.6,0.8) × 3, so vecHorForce is (-1.8,-2.4).
                    mvo.fltVerForce = take.fltVerForce + 2.0f;
                    mvo.fltVerRate = 0.1f;
                    mvo.vecHorForce = -(objSprite.header.normalized * (take.fltHorForce + 2.0f));
                    mvo.fltHorRate = 0.1f;
                }
            }
            // 死亡改变模型
            objSprite.logic<SpriteViewLogic>(LogicGroup.View).StartActive("death", 1, -1);
            onEndRemove = false;
        
            return StateChange.Success;
        }

        public override StateProc OnProcess(float curTime, float deltaTime, float tick)
        {
            if (!objSprite.logic<SpriteViewLogic>(LogicGroup.View).IsActiving("death"))
            {
                onEndRemove = true;
                return StateProc.End;
            }
            // Second exit: the state ends once the deltaTime value reaches 5, even if the
            // animation is still reported as playing.
            if (5 <= deltaTime)
            {
                onEndRemove = true;
                return StateProc.End;
            }

            return StateProc.Suspend;
        }

        public override StateChange onEnd(float curTime)
        {
            DeadMVo move = activeLogic.m_Dead;
            move.bPlayingDeath = false;
            // 死亡结束
            activeLogic.m_Dead.bBreak = false;
            activeLogic.m_Dead.bTrigger = false;
            // 还原模型
            if (objSprite.logic<SpriteViewLogic>(LogicGroup.View) != null)
            {
                objSprite.logic<SpriteViewLogic>(LogicGroup.View).StopActive();
            }
            // 解除冻结移动
            if (objSprite.logic<SpriteMoveLogic>(LogicGroup.Move) != null)
            {
                objSprite.logic<SpriteMoveLogic>(LogicGroup.Move).m_Frozen.bFrozen = false;
            }

            // The sprite is removed before the player's target is cleared, and removal is skipped
            // when there is no current scene.
            if (onEndRemove && SceneManager.Instance.scene != null)
            {
                SceneManager.Instance.scene.RemoveSprite(objSprite);
                
            }

            if (SceneManager.Instance.player != null)
            {
                SpritePlayerTargetDriver target = SceneManager.Instance.player.driver<SpritePlayerTargetDriver>(DriverGroup.PlayerTarget);
                if (target != null && target.objTarget == this.objSprite)
                {
                    target.objTarget = null;
                    target.objChase = null;
                }
            }

            // base.onEnd drops the cached appear logic, so the next access looks it up again.
            return base.onEnd(curTime);
        }
    }
}
