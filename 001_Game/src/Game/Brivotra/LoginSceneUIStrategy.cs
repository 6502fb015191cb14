/*
 * Login-scene UI strategy with an empty OnInitUI, so not even the base screen-click and
 * hurt-number widgets open.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public class LoginSceneUIStrategy : BasicSceneUIStrategy
    {
        public LoginSceneUIStrategy(INxUIDefineStrategy uiDefine)
            : base(uiDefine)
        {
        }

        protected override void OnInitUI()
        {
        }
    }
}
