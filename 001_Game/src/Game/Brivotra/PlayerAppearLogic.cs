/*
 * Builds the player's appearance machine from eight states, then calls base.OnStart for the
 * data-state registration. Idle is the only state passed true as its fifth argument, and only its
 * list includes Jump and SitDown.
 */
using UnityEngine;
using System.Collections.Generic;
using Game.Brivotra;

namespace Game.Brivotra
{
    /// <summary>
    /// 玩家
    /// </summary>
    public class PlayerAppearLogic : SpriteAppearLogic
    {

        public PlayerAppearLogic()
        {
        }

        public override void OnStart()
        {
            // 外貌状态机配置
            RegisterState(SpiritAppearId.Idle, new AppearIdleState(), SpiritAppearId.Idle, new List<int>() { SpiritAppearId.Dead, SpiritAppearId.SceneChange, SpiritAppearId.Suffer, SpiritAppearId.Perfrom, SpiritAppearId.Jump, SpiritAppearId.SitDown }, true, false);
            RegisterState(SpiritAppearId.Perfrom, new AppearPerfromState(), SpiritAppearId.Idle, new List<int>() { SpiritAppearId.Dead, SpiritAppearId.SceneChange, SpiritAppearId.Suffer, SpiritAppearId.Perfrom }, false, false);
            RegisterState(SpiritAppearId.Collect, new AppearCollectState(), SpiritAppearId.Idle, new List<int>() { SpiritAppearId.Dead, SpiritAppearId.SceneChange,  SpiritAppearId.Suffer, SpiritAppearId.Perfrom, SpiritAppearId.Collect }, false, false);
            RegisterState(SpiritAppearId.Suffer, new AppearSufferState(), SpiritAppearId.Idle, new List<int>() { SpiritAppearId.Dead, SpiritAppearId.SceneChange, SpiritAppearId.Perfrom, SpiritAppearId.Suffer }, false, false);
            // Jump and Dead are the states registered with empty id lists.
            RegisterState(SpiritAppearId.Jump, new AppearJumpState(), SpiritAppearId.Idle, new List<int>() { }, false, false);
            // For the player, the Dead id is bound to AppearReBornState, not AppearDeadState, so a
            // player's death does not run the scene-removal step of AppearDeadState.onEnd.
            RegisterState(SpiritAppearId.Dead, new AppearReBornState(), SpiritAppearId.Idle, new List<int>() { }, false, false);
            RegisterState(SpiritAppearId.SitDown, new AppearSitdownState(), SpiritAppearId.Idle, new List<int>() { SpiritAppearId.Dead, SpiritAppearId.Suffer, SpiritAppearId.Perfrom, SpiritAppearId.SceneChange}, false, false);
            RegisterState(SpiritAppearId.SceneChange, new AppearSceneChangeState(), SpiritAppearId.Idle, new List<int>() { SpiritAppearId.Dead, SpiritAppearId.SceneChange }, false, false);
            base.OnStart();
        }
    }
}
