/*
 * Scene proxy subclass whose config loading only defers to BaseSceneProxy.
 */
using UnityEngine;
namespace Game.Brivotra
{
    public class CreateRoleSceneProxy : BaseSceneProxy
    {

        protected override void OnLoadConfig()
        {

            base.OnLoadConfig();
        }

    }
}
