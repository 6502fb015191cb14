/*
 * Sets up a monster's appearance machine with idle, perform, suffer and death states. They are
 * registered before base.OnStart registers the data state.
 */
using UnityEngine;
using System.Collections.Generic;
using Game.Brivotra;

namespace Game.Brivotra
{
    /// <summary>
    /// 怪
    /// </summary>
    public class MonsterAppearLogic : SpriteAppearLogic
    {
        public MonsterAppearLogic() : base()
        {
        }

        public override void OnStart()
        {
            // 外貌状态机配置
            RegisterState(SpiritAppearId.Idle, new AppearIdleState(), SpiritAppearId.Idle, new List<int>() { SpiritAppearId.Dead, SpiritAppearId.Suffer, SpiritAppearId.Perfrom }, true, false);
            RegisterState(SpiritAppearId.Perfrom, new AppearPerfromState(), SpiritAppearId.Idle, new List<int>() { SpiritAppearId.Dead, SpiritAppearId.Suffer, SpiritAppearId.Perfrom }, false, false);
            RegisterState(SpiritAppearId.Suffer, new AppearSufferState(), SpiritAppearId.Idle, new List<int>() { SpiritAppearId.Dead, SpiritAppearId.Suffer }, false, false);
            // Dead is the only state here whose third argument is itself rather than Idle, and its
            // list holds only Dead.
            RegisterState(SpiritAppearId.Dead, new AppearDeadState(), SpiritAppearId.Dead, new List<int>() { SpiritAppearId.Dead }, false, false);
            base.OnStart();
        }
    }
}
