/*
 * Timed-dungeon UI strategy that adds nothing to FightSceneUIStrategy.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public class TimeFightSceneUIStrategy : FightSceneUIStrategy
    {
        public TimeFightSceneUIStrategy(INxUIDefineStrategy uiDefine)
            : base(uiDefine)
        {
        }
    }
}
