/*
 * Two xUnit tests drive the boot object through a simulated engine loop. The first adds a disabled
 * boot component and routes log messages through ClientErrorManager's hand-log hook. It then loads
 * a level and runs one frame, and checks that errors are reported, plain logs are not, and the
 * boot object and main camera survive while an ordinary scene object does not. The second points
 * the application paths at the repository's Assets folder and watches PureMVC "Scene"
 * notifications and error logs while frames run until the login scene starts loading. Each test
 * removes the hooks and observers it installed and destroys the objects it made.
 */
using System.Collections.Generic;
using System.IO;
using Game.Brivotra;
using PureMVC.Core;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class BootTests
    {
        [Fact]
        public void BootObjectsReportErrorsAndOutliveALevelLoad()
        {
            if (World.Isolated(GetType())) return;
            GameObject camera = World.MainCamera();
            GameObject boot = new GameObject("Main");
            // The component is disabled right after it is added; this test only checks that its
            // object survives the level load and that errors reach the hook.
            boot.AddComponent<Dalmedex.NX.Main>().enabled = false;
            GameObject levelObject = new GameObject("Level object");
            List<string> reported = new List<string>();
            // Each message reaches the lambda as type, a colon, then condition, so
            // Debug.LogError("broken") is expected as "Error:broken"; the hook is set back to null
            // at the end.
            ClientErrorManager.Instance.SetHandLogFunc((condition, stackTrace, type) => reported.Add(type + ":" + condition));

            Debug.Log("fine");
            Debug.LogError("broken");
            // The assertions below expect the level change to have happened after this one frame:
            // levelObject is gone while boot and the camera remain.
            Application.LoadLevel("Next");
            Engine.RunFrame(0.02f);

            Assert.Contains("Error:broken", reported);
            // Plain Log messages must not be forwarded to the hook, while errors must be.
            Assert.DoesNotContain("Log:fine", reported);
            // A UnityEngine.Object converts to false once destroyed, so these Assert.True and
            // Assert.False calls check which objects outlived the level load.
            Assert.True(boot);
            Assert.True(Camera.main);
            Assert.False(levelObject);
            ClientErrorManager.Instance.SetHandLogFunc(null);
            Object.Destroy(boot);
            Object.Destroy(camera);
        }

        /// <summary>
        /// Collects the Type of every notification it receives, in arrival order; the Observer
        /// below calls HandleNotification by its name, so that method name must stay as it is.
        /// </summary>
        internal class SceneListener
        {
            public List<string> types = new List<string>();
            public void HandleNotification(INotification n) { types.Add(n.Type); }
        }

        [Fact]
        public void MainAppBootsWithTheShippedDataIntoTheLoginScene()
        {
            if (World.Isolated(GetType())) return;
            string root = World.Root();
            // Data and streaming paths point at the shipped assets under the repository root,
            // while persistent data goes to a fresh temp directory.
            Application.dataPath = Path.Combine(root, "Assets");
            Application.streamingAssetsPath = Path.Combine(root, "Assets", "StreamingAssets");
            Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
            SceneListener scene = new SceneListener();
            View.Instance.RegisterObserver("Scene", new Observer("HandleNotification", scene));
            List<string> errors = new List<string>();
            // Only messages whose type is neither Log nor Warning count as errors, so warnings
            // during boot do not fail the test.
            Application.LogCallback onLog = (condition, stackTrace, type) => { if (type != LogType.Log && type != LogType.Warning) errors.Add(condition); };
            Application.logMessageReceived += onLog;
            GameObject camera = World.MainCamera();
            GameObject boot = new GameObject("Main");
            boot.AddComponent<Dalmedex.NX.Main>();

            // The stopwatch bounds the wait below: frames of 1/60 s run until SceneStartLoading is
            // seen or 20 real seconds pass, so a stuck boot fails the assertions instead of
            // looping forever.
            System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();
            while (!scene.types.Contains("SceneStartLoading") && clock.Elapsed.TotalSeconds < 20) Engine.RunFrame(1f / 60f);
            // Thirty more frames run after loading starts, before the scene proxy and Lua tables
            // are checked.
            Engine.RunFrames(30, 1f / 60f);

            // The notifications must arrive exactly in this order and with nothing else between
            // them.
            Assert.Equal(new[] { "GotoScene", "SceneFree", "SCENE_OUT_END", "SceneStartLoading" }, scene.types);
            // The proxy is cast with as, so a proxy of another type yields null and the next
            // assertion fails.
            BaseSceneProxy login = Facade.Instance.RetrieveProxy("Scene") as LoginSceneProxy;
            Assert.Same(SceneManager.Instance.GetSceneInfoConfigVo(SpecialScene.LOGIN), login.sceneInfo);
            Assert.IsType<LoginScenes>(login.scene);
            Assert.NotNull(LuaManager.Instance.GetTable("UnityEngine.GameObject"));
            Assert.NotNull(LuaManager.Instance.GetTable("Game.Brivotra.CSToLuaInterManager"));
            Assert.Empty(errors);
            Application.logMessageReceived -= onLog;
            View.Instance.RemoveObserver("Scene", scene);
            Object.Destroy(boot);
            Object.Destroy(camera);
        }
    }
}
