using System.IO;
using System.IO.Compression;
using Game.Brivotra;
using LuaInterface;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class LuaTests
    {
        static void Script(ZipArchive zip, string name, string code)
        {
            using (StreamWriter w = new StreamWriter(zip.CreateEntry(name).Open())) w.Write(code);
        }

        // NxData has a generated wrap, NxEvent a reflection-registered one; both come from LuaBinder.Bind.
        [Fact]
        public void LuaManagerRunsMainFromTheLuaBundleAndItsFunctionsCallTheWraps()
        {
            string bundle = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            using (ZipArchive zip = ZipFile.Open(bundle, ZipArchiveMode.Create))
            {
                Script(zip, "Main.lua", @"require 'Util'
                    function Tally(name, times)
                        local data, e = Game.Brivotra.NxData.New(name), Game.Brivotra.NxEvent.New()
                        e:AddNotify('hit', function(ev, ctx) data:SetInt(ctx, data:Get(ctx, 0) + Twice(1)) end, 'hits')
                        for i = 1, times do e:ToNotify('hit') end
                        return data
                    end
                    function Fail() error('no role') end");
                Script(zip, "Util.lua", "function Twice(x) return 2 * x end");
            }
            foreach (Object script in new WWW("file://" + bundle).assetBundle.LoadAll())
                LuaLoader.InsertLuaScript(script.name, script);

            LuaManager.Get().InitStart();
            NxData data = (NxData)LuaManager.Instance.CallFunction("Tally", "role", 3)[0];
            Assert.Equal("role", data.name);
            Assert.Equal(6, data.Get<int>("hits"));
            Assert.Null(LuaManager.Instance.CallFunction("Missing"));
            Assert.Contains("no role", Assert.Throws<LuaException>(() => LuaManager.Instance.CallFunction("Fail")).Message);
            LuaManager.Destroy();
            File.Delete(bundle);
        }
    }
}
