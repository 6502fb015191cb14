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
        static PureMvcTests()
        {
            Loom.Create();
            AppFacade.Instance.Init();
        }

        static void Config(string dir, string name, object vo)
        {
            using (ZipArchive zip = ZipFile.Open(Path.Combine(dir, name + ".assetbundle"), ZipArchiveMode.Create))
            using (Stream s = zip.CreateEntry(name + ".bytes").Open())
                ProtoBuf.Serializer.NonGeneric.Serialize(s, vo);
        }

        [Fact]
        public void LoginStartLoadsTheBundleConfigsThenAsksForScene97()
        {
            string dir = Directory.CreateTempSubdirectory().FullName;
            Application.streamingAssetsPath = Application.persistentDataPath = dir;
            string config = Directory.CreateDirectory(Path.Combine(dir, "Config")).FullName;
            BundleDepConfigVo dep = new BundleDepConfigVo();
            dep.depDic["UI/Main"] = new List<BundleDepInfoConfigVo> { new BundleDepInfoConfigVo { type = "1", resId = "2", dep = "UI/Atlas.assetbundle" } };
            Config(config, "bundle_dep", dep);
            MergeResConfig merge = new MergeResConfig();
            merge.dicMerge["UI/Icon"] = "UI/Icons";
            Config(config, "data_mergeRes", merge);
            List<string> logged = new List<string>();
            Application.LogCallback log = (condition, stack, type) => logged.Add(condition);
            Application.logMessageReceived += log;

            Facade.Instance.SendNotification("Login", null, "START_LOADLOGINSCENE");
            Stopwatch clock = Stopwatch.StartNew();
            while (!logged.Exists(l => l.StartsWith("@Scene 12005")) && clock.Elapsed.TotalSeconds < 10)
                Engine.RunFrame(0.02f);
            Application.logMessageReceived -= log;
            Assert.Equal("UI/Atlas.assetbundle", ResourceManager.Instance.bundleDepDic["UI/Main"][0].dep);
            Assert.Equal("UI/Icons", ResourceManager.Instance.bundleMergeDic["UI/Icon"]);
            // No data_scene: the scene config stays unset and scene 97's resources are reported missing.
            Assert.Contains(logged, l => l.StartsWith("@Scene 12005") && l.Contains("Id:97 "));
        }

        [Fact]
        public void ProxyRequestsAnswerFromTheirArgumentsAndUnregisteredOnesWithNull()
        {
            KeyWordTools.Instance.Insert("bad");
            BaseProtoProxy tools = (BaseProtoProxy)Facade.Instance.RetrieveProxy("Tools");
            Assert.Equal("a *** b", tools.Request("ReplaceStr", "a bad b"));
            Assert.Equal(3, tools.Request("QueryStrLength", "badly"));
            Assert.Null(tools.Request("GetDeviceModel"));
            Assert.Null(SoundNameDef.GetSceneBgMusic(97, 1));
        }

        [Fact]
        public void SceneStagesReachTheLuaSceneEventsThroughLuaMediator()
        {
            LuaTests.Feed("Main.lua", "function SceneEventInit(id) seen = id end function SceneEventEnd(id) seen = seen + id end function Seen() return seen end");
            LuaManager.Get().InitStart();
            Facade.Instance.SendNotification("Scene", 97, "SceneActive");
            Facade.Instance.SendNotification("Scene", 3, "SCENE_OUT_END");
            Assert.Equal(100, System.Convert.ToInt32(LuaManager.Instance.CallFunction("Seen")[0]));
            LuaManager.Destroy();
        }
    }
}
