/*
 * Sets up the player-target state machine under LogicGroup.PlayerTarget. The constructor creates
 * the FreeM, ChaseM and DeputeM objects that all three target states share. OnStart registers the
 * Free, Chasing and Depute states before handing over to the base start.
 */
using Game.Brivotra;
using System.Collections.Generic;

namespace Game.Brivotra
{
    public class PlayerTargetLogic : SpriteStateLogic
    {
        public FreeM m_Free;
        public ChaseM m_Chase;
        public DeputeM m_Depute;

        // 初始化
        public PlayerTargetLogic()
        {
            intLogicName = LogicGroup.PlayerTarget;

            m_Free = new FreeM(this);
            m_Chase = new ChaseM(this);
            // Unlike the other two, DeputeM takes no reference to this logic.
            m_Depute = new DeputeM();
        }

        // 在开始之前添加游戏要用到的状态
        public override void OnStart()
        {
            RegisterState(SpiritTargetId.Free, new TargetFreeState(), SpiritTargetId.Free, 
                new List<int>() { SpiritTargetId.Chasing }, true);
            RegisterState(SpiritTargetId.Chasing, new TargetChaseState(), SpiritTargetId.Free,
                new List<int>() { SpiritTargetId.Chasing, SpiritTargetId.Depute, SpiritTargetId.Free });
            RegisterState(SpiritTargetId.Depute, new TargetDeputeState(), SpiritTargetId.Free,
                new List<int>() { SpiritTargetId.Chasing, SpiritTargetId.Free });

            base.OnStart();
        }
    }
}
