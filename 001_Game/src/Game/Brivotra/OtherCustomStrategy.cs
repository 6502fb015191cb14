/*
 * Strategy for other scenes: empty OnEnd and SceneLoaded overrides mean OnSceneLoaded never runs
 * and the base end hook is skipped.
 */
using UnityEngine;
using PureMVC.Interfaces;

namespace Game.Brivotra
{
    //其他场景
    public class OtherCustomStrategy : BasicCustomStrategy
    {
        public OtherCustomStrategy()
        { }


        #region ICustomStrategy 成员

        public override void OnEnd()
        {
        }

        public override void SceneLoaded()
        {
        }

        #endregion
    }
}
