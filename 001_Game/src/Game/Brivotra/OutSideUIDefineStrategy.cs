/*
 * Outdoor UI definition whose Init and InitDelay only call the base, so it gets the full default
 * widget set.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public class OutSideUIDefineStrategy : NxUIDefineStrategy
    {
        public OutSideUIDefineStrategy()
        { }

        public override void Init()
        {
            base.Init();
        }

        public override void InitDelay()
        {
            base.InitDelay();
        }
    }
}
