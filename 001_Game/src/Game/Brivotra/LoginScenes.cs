/*
 * On activation, the login camera switches to a TargetCameraStrategy at the scene config's camera
 * position, facing world forward, replacing the strategy under the empty name.
 */
using Resource;
using UnityEngine;

namespace Game.Brivotra
{
    public class LoginScenes : BaseScene
    {
        private bool m_isBaseLoaded;

        public LoginScenes()
            :base()
        {
            m_isBaseLoaded = false;
        }

        protected override void OnActiveHandler()
        {
            SerialPoint3D pos = sceneProxy.sceneInfo.vecCameraPos;
            sceneObj.camera.ReplaceTruckStrategy(string.Empty, new TargetCameraStrategy(new Vector3(pos.x, pos.y, pos.z), Vector3.forward), 0f);
        }
    }
}
