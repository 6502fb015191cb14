/*
 * Mirrors the move logic's jump in the appearance layer. The state may be entered while the move
 * logic is in Jump, plays the animation named by the shared JumpMVo, and holds until the move
 * logic leaves Jump. For the player's own sprite it also points the follow camera at a face target
 * on start and frees it on end, so those two calls must stay paired.
 */
using UnityEngine;
using Game.Brivotra;

namespace Game.Brivotra
{
    class AppearJumpState : BasicAppearState
    {
        /// <summary>
        /// Name of the animation started on entry, copied from m_jump.active.
        /// </summary>
        string active = string.Empty;

        public override bool BreakCondition(float curTime, IState toState)
        {
            SpriteMoveLogic logic = objSprite.logic<SpriteMoveLogic>(LogicGroup.Move);
            if (logic.curStateId == SpiritMoveId.Jump)
            {
                return true;
            }
            return false;
        }

        public override StateChange onStart(float curTime)
        {
            if (objSprite == SceneManager.Instance.player)
            {
                FollowPlayerCameraStrategy powerStrategy = objSprite.mapObj.objScene.camera.GetTrunkStrategy() as FollowPlayerCameraStrategy;
                if (powerStrategy != null)
                {
                    powerStrategy.SetFaceTarget(1.3f,15);
                }
            }

            active = activeLogic.m_jump.active;
            // 跳跃时要改变动作
            objSprite.logic<SpriteViewLogic>(LogicGroup.View).StartActive(active, 1.0f, -1);
            
            return StateChange.Success;
        }

        public override StateProc OnProcess(float curTime, float deltaTime, float tick)
        {
            SpriteMoveLogic logic = objSprite.logic<SpriteMoveLogic>(LogicGroup.Move);
            // A missing move logic ends the state instead of holding it.
            if (logic != null && logic.curStateId == SpiritMoveId.Jump)
            {
                return StateProc.Hold;
            }
            return StateProc.End;
        }

        public override StateChange onEnd(float curTime)
        {
            // Every link from mapObj to the camera is checked, so the state can end after the
            // scene or camera is gone.
            if (objSprite == SceneManager.Instance.player &&
                objSprite.mapObj != null && objSprite.mapObj.objScene != null && objSprite.mapObj.objScene.camera != null)
            {
                FollowPlayerCameraStrategy powerStrategy = objSprite.mapObj.objScene.camera.GetTrunkStrategy() as FollowPlayerCameraStrategy;
                if (powerStrategy != null)
                {
                    powerStrategy.FreeTarget();
                }
            }        
            
            return StateChange.Success;
        }
    }

}
