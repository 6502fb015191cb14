/*
 * Gives an NPC an appearance machine with only the idle state, registered with an empty id list
 * and true as its fifth argument, then runs the shared base setup.
 */
using UnityEngine;
using System.Collections.Generic;
using Game.Brivotra;

namespace Game.Brivotra
{
    /// <summary>
    /// NPC
    /// </summary>
    public class NpcAppearLogic : SpriteAppearLogic
    {
        public NpcAppearLogic()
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
