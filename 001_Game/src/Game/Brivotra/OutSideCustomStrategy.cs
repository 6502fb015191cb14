/*
 * Outdoor-scene strategy that overrides only OnProcess, with an empty body, and keeps every other
 * base behaviour.
 */
using UnityEngine;
using PureMVC.Interfaces;

namespace Game.Brivotra
{
    //外场景
    public class OutSideCustomStrategy : BasicCustomStrategy
    {
        public OutSideCustomStrategy()
        { }

        #region ICustomStrategy 成员

        public override void OnProcess(float curTime, float tick)
        {
            
        }
        #endregion
    }
}
