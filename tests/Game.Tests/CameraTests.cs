/*
 * One test drives CameraManager with fixed target strategies to check blending. A trunk strategy
 * places the camera, and a face strategy with speed 10 then eases it toward a new pose over
 * successive renders. Freeing the face strategy eases it back to the trunk the same way.
 */
using Game.Brivotra;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class CameraTests
    {
        [Fact]
        public void FaceStrategyEasesTheCameraInAndBackToTheTruckAtItsSpeed()
        {
            if (World.Isolated(GetType())) return;
            GameObject cameraObject = World.MainCamera();
            Transform camera = cameraObject.transform;
            CameraManager manager = CameraManager.Instance;
            // Branch strategies are freed first, so only the trunk and face strategies set the
            // camera here.
            manager.FreeBranchStrategy();
            manager.ReplaceTruckStrategy(string.Empty, new TargetCameraStrategy(new Vector3(0f, 10f, -10f), Vector3.forward), 0f);
            // After one render the camera sits exactly at the trunk target, with no easing.
            manager.Render(0f, 0.1f);
            Assert.Equal(new Vector3(0f, 10f, -10f), camera.position);

            manager.SetFaceStrategy("face", new TargetCameraStrategy(new Vector3(3f, 10f, -6f), new Vector3(0f, -1f, 1f)), 10f);
            manager.OnProcess(0.1f, 0.1f);
            manager.Render(0.1f, 0.1f);
            // After one step the camera is a fifth of the way from (0, 10, -10) to (3, 10, -6): x
            // is 0 + 0.2 × 3 = 0.6 and z is -10 + 0.2 × 4 = -9.2.
            Assert.True(Vector3.Distance(new Vector3(0.6f, 10f, -9.2f), camera.position) < 1e-4f);
            for (int i = 0; i < 5; i++) manager.Render(0.2f + i * 0.1f, 0.1f);
            // Five more renders at 0.1 s steps bring the camera exactly onto the face target.
            Assert.Equal(new Vector3(3f, 10f, -6f), camera.position);

            manager.FreeFaceStrategy(10f);
            manager.Render(0.8f, 0.1f);
            // Going back also moves a fifth of the way per step: x is 3 - 0.2 × 3 = 2.4 and z is
            // -6 - 0.2 × 4 = -6.8.
            Assert.True(Vector3.Distance(new Vector3(2.4f, 10f, -6.8f), camera.position) < 1e-4f);
            for (int i = 0; i < 5; i++) manager.Render(0.9f + i * 0.1f, 0.1f);
            Assert.Equal(new Vector3(0f, 10f, -10f), camera.position);
            // The direction returns to the trunk's forward as well as its position.
            Assert.Equal(Vector3.forward, camera.forward);
            manager.FreeTrunkStrategy();
            Object.Destroy(cameraObject);
        }
    }
}
