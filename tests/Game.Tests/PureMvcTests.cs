/*
 * Tests the PureMVC facade, its proxies and the Lua notification bridge. WriteBundle makes a fake
 * asset bundle: a zip holding one protobuf-serialized config. The first test uses such bundles to
 * give the login mediator its dependency, merge and scene tables before sending a start
 * notification. The other tests check proxy request handlers, Lua observer removal, and that scene
 * stages reach Lua's scene events.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using Game.Brivotra;
using PureMVC.Patterns;
using Resource;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class PureMvcTests
    {
        internal static void WriteBundle(string file, string asset, object config)
        {
            using (var zip = new ZipArchive(File.Create(file), ZipArchiveMode.Create))
            using (Stream s = zip.CreateEntry(asset).Open()) ProtoBuf.Serializer.NonGeneric.Serialize(s, config);
        }

        [Fact]
        public void StartNotificationMakesTheLoginMediatorLoadTheBundleConfigsThenGoToScene97()
        {
            if (World.Isolated(GetType())) return;
            string dir = Directory.CreateTempSubdirectory().FullName;
            Application.persistentDataPath = Directory.CreateDirectory(Path.Combine(dir, "persistent")).FullName;
            // Only the Config folder is created; streamingAssetsPath is its parent, dir/streaming.
            Application.streamingAssetsPath = Directory.CreateDirectory(Path.Combine(dir, "streaming", "Config")).Parent.FullName;
            var dep = new BundleDepConfigVo();
            dep.depDic["Test/Only"] = new List<BundleDepInfoConfigVo> { new BundleDepInfoConfigVo { type = "UI", resId = "Only", dep = "Test/Common.assetbundle" } };
            var merge = new MergeResConfig();
            merge.dicMerge["Test/Only"] = "Test/Merged";
            WriteBundle(Path.Combine(dir, "streaming", "Config", "bundle_dep.assetbundle"), "bundle_dep.bytes", dep);
            WriteBundle(Path.Combine(dir, "streaming", "Config", "data_mergeRes.assetbundle"), "data_mergeRes.bytes", merge);
            // Scene 97 enters without navigation (type 0).
            var scenes = new SceneInfoConfig();
            scenes.dicSceneInfo[97] = new SceneInfoConfigVo { intSceneId = 97, intSceneType = 100, strResId = "Login", intNaviType = SceneNaviType.intType0 };
            Directory.CreateDirectory(Path.Combine(dir, "streaming", "Config", "proxy"));
            WriteBundle(Path.Combine(dir, "streaming", "Config", "proxy", "data_scene.assetbundle"), "data_scene.bytes", scenes);
            string scene = null;
            // Only the first Scene notification is kept, as "type:body"; later ones leave it
            // unchanged.
            LuaMediatorListener.Instance.RegisterObserver("Scene", (name, body, type) => scene = scene ?? type + ":" + body);

            if (Loom.Instance == null) Loom.Create();
            AppFacade.Instance.Init();
            Facade.Instance.SendNotification("Login", null, "START_LOADLOGINSCENE");
            // The loop waits up to ten seconds of wall time and does not fail on timeout; the
            // asserts below do.
            var clock = Stopwatch.StartNew();
            while (scene == null && clock.Elapsed.TotalSeconds < 10) Engine.RunFrame(0.02f);

            // The dependency and merge tables reach ResourceManager keyed by bundle path.
            Assert.Equal("Test/Common.assetbundle", ResourceManager.Instance.bundleDepDic["Test/Only"][0].dep);
            Assert.Equal("Test/Merged", ResourceManager.Instance.bundleMergeDic["Test/Only"]);
            Assert.Equal("GotoScene:97", scene);
            Assert.Equal(SceneNaviType.intType0, SceneManager.Instance.GetSceneInfoConfigVo(97).intNaviType);
            // Removes the Scene observer so that it doesn't record later tests' notifications.
            LuaMediatorListener.Instance.RemoveObserver("Scene", null);
        }

        [Fact]
        public void ProxyRequestAnswersFromItsRegisteredHandlerAndIsNullWithoutOne()
        {
            if (World.Isolated(GetType())) return;
            ChargeProxy charge = new ChargeProxy();
            // A request with no handler registered yields null.
            Assert.Null(charge.Request("RequestChargeName", 5));
            charge.RegRequest("RequestChargeName", args => "goods" + args.GetArg<int>(0) + "/" + args.ArgCount);
            // The handler sees the arguments as passed: arg 0 is 5 and the count is 1, giving
            // "goods5/1".
            Assert.Equal("goods5/1", charge.Request("RequestChargeName", 5));
            // SettingProxy answers GetDeviceModel without any handler being registered here.
            Assert.Equal(SystemInfo.deviceModel, new SettingProxy().Request("GetDeviceModel"));
        }

        [Fact]
        public void LuaObserverGetsTheStartNotificationUntilRemoved()
        {
            if (World.Isolated(GetType())) return;
            string got = null;
            LuaMediatorListener.Instance.RegisterObserver("Login", (name, body, type) => got = name + "/" + body + "/" + type);
            Facade.Instance.SendNotification("Login", "lua", "START_LOADLOGINSCENE");
            // The notification's name, body and type reach the Lua observer unchanged.
            Assert.Equal("Login/lua/START_LOADLOGINSCENE", got);

            // The observer is removed by name with a null second argument; afterwards the same
            // notification reaches nothing.
            LuaMediatorListener.Instance.RemoveObserver("Login", null);
            got = null;
            Facade.Instance.SendNotification("Login", "lua", "START_LOADLOGINSCENE");
            Assert.Null(got);
        }

        [Fact]
        public void SceneStagesReachTheLuaSceneEventsThroughLuaMediator()
        {
            if (World.Isolated(GetType())) return;
            AppFacade.Instance.Init();
            LuaTests.Feed("Main.lua", "function SceneEventInit(id) seen = id end function SceneEventEnd(id) seen = seen + id end function Seen() return seen end");
            LuaManager.Get().InitStart();
            Facade.Instance.SendNotification("Scene", 97, "SceneActive");
            Facade.Instance.SendNotification("Scene", 3, "SCENE_OUT_END");
            // SceneActive with 97 calls SceneEventInit(97), and SCENE_OUT_END with 3 calls
            // SceneEventEnd(3), so seen is 97 + 3 = 100; Convert accepts whichever numeric type
            // Lua returns.
            Assert.Equal(100, System.Convert.ToInt32(LuaManager.Instance.CallFunction("Seen")[0]));
            LuaManager.Destroy();
        }
    }
}
