/*
 * Points the camera at a scene object for a set time. OnStart installs an anchor strategy that
 * follows the object, OnProcess counts the duration down and reports completion at zero, and OnEnd
 * releases the strategy.
 */
namespace Game.Brivotra
{
    using UnityEngine;

    /// <summary>
    /// 镜头表现
    /// </summary>
    public class CameraActive : BaseMapActive
    {
        private CameraManager m_cameraManager;

        public CameraActive(GameObject obj, CameraManager cameraManager, string boneName, float duration)
            : base(obj,duration)
        {
            m_cameraManager = cameraManager;
        }

        public override void OnStart()
        {
            // The anchor follows the object itself with no bone name; 15.0f is passed here and
            // again when OnEnd frees the strategy.
            m_cameraManager.SetFaceStrategy("AnchorCameraStategy_1", new AnchorCameraStrategy(new BoneByObjAnchor(gameObject, string.Empty)), 15.0f);
        }

        public override bool OnProcess(float curTime,float tick)
        {
            m_duration -= tick;
            if (m_duration <= 0)
            {
                return true;
            }

            return false;
        }

        public override void OnEnd()
        {
            m_cameraManager.FreeFaceStrategy(15.0f);
        }

        public override void OnPause()
        {
        }

        public override void OnResume()
        {
        }

        public override bool IsActiving()
        {
            return true;
        }
    }
}
