/*
 * Gives a pet an appearance machine with only the idle state, whose id list names Idle itself,
 * then runs the shared base setup from SpriteAppearLogic.
 */
using UnityEngine;
using System.Collections.Generic;
using Game.Brivotra;

namespace Game.Brivotra
{
    /// <summary>
    /// 宠物
    /// </summary>
    public class PetAppearLogic : SpriteAppearLogic
    {
        public PetAppearLogic()
            : base()
        {
        }

        public override void OnStart()
        {
            RegisterState(SpiritAppearId.Idle, new AppearIdleState(), SpiritAppearId.Idle, new List<int>() { SpiritAppearId.Idle }, true, false);
            base.OnStart();
        }
    }
}
