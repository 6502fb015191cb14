/*
 * Registers only the idle state, with an empty id list and true as its fifth argument, then runs
 * the base setup, the same as NpcAppearLogic.
 */
using UnityEngine;
using System.Collections.Generic;
using Game.Brivotra;

namespace Game.Brivotra
{
    public class StatusAppearLogic : SpriteAppearLogic
    {
        public StatusAppearLogic()
            : base()
        {
        }

        public override void OnStart()
        {
            RegisterState(SpiritAppearId.Idle, new AppearIdleState(), SpiritAppearId.Idle, new List<int>() { }, true, false);
            base.OnStart();
        }
    }
}
