/*
 * Role-creation scene that narrows the main camera's field of view to 45 when it becomes active
 * and aims the camera from the configured camera position. It puts the field of view back to 30
 * when the scene is released.
 */
using UnityEngine;

namespace Game.Brivotra
{
    /// <summary>
    /// 创建角色场景
    /// </summary>
    public class CreateRoleScenes : BaseScene
    {

        //激活切换到场景
        protected override void OnActiveHandler()
        {
            base.OnActiveHandler();
            Camera.main.fieldOfView = 45;
            SerialPoint3D point = sceneProxy.sceneInfo.vecCameraPos;
            // The camera point is copied from the scene proxy's vecCameraPos config into a
            // Vector3. The camera looks along Vector3.forward from that point.
            this.sceneObj.camera.ReplaceTruckStrategy(string.Empty, new TargetCameraStrategy(new Vector3(point.x, point.y, point.z), Vector3.forward), 0f);
        }

        //从此当前场景释放
        protected override void OnFreeHandler()
        {
            // The field of view is reset before the base release runs.
            Camera.main.fieldOfView = 30;
            base.OnFreeHandler();
        }
    }
}
