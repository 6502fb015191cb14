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
        // Registers as LuaBinder.Bind does: a generated wrap (LuaErrorManager) and a reflection one (NxEvent).
        static LuaState Bind()
        {
            LuaState L = new LuaState();
            L.BeginModule(null);
            L.BeginModule("Game");
            L.BeginModule("Brivotra");
            Game_Brivotra_NxEventWrap.Register(L);
            Game_Brivotra_LuaErrorManagerWrap.Register(L);
            L.EndModule();
            L.EndModule();
            L.EndModule();
            return L;
        }

        [Fact]
        public void ScriptCallsGeneratedAndReflectedWraps()
        {
            LuaState L = Bind();
            object[] r = L.DoString(@"
                local e, got = Game.Brivotra.NxEvent.New(), {}
                local function onHit(name, ctx) got[#got + 1] = name .. ':' .. ctx end
                local first, again = e:AddNotify('hit', onHit, 'a'), e:AddNotify('hit', onHit, 'b')
                e:ToNotify('hit')
                e:RemoveNotify('hit', onHit)
                e:ToNotify('hit')
                local m = Game.Brivotra.LuaErrorManager.Instance
                m:AddLuaErrorLog('early')
                m:SetHandLogFunc(function(s) got[#got + 1] = s end)
                m:AddLuaErrorLog('late')
                local ok, err = pcall(Game.Brivotra.LuaErrorManager.New, 1)
                return first, again, table.concat(got, ','), ok, err");
            Assert.Equal(new object[] { true, false, "hit:a,early,late", false }, r[..4]);
            Assert.Contains("invalid arguments to ctor method", (string)r[4]);
            L.Dispose();
        }

        static void Script(ZipArchive zip, string name, string code)
        {
            using (StreamWriter w = new StreamWriter(zip.CreateEntry(name).Open())) w.Write(code);
        }

        [Fact]
        public void LuaManagerRunsMainFromTheLuaBundleAndCallsItsFunctions()
        {
            string bundle = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            using (ZipArchive zip = ZipFile.Open(bundle, ZipArchiveMode.Create))
            {
                Script(zip, "Main.lua", "require 'Util'\nfunction Add(a, b) return Twice(a) + b end\nfunction Fail() error('no role') end");
                Script(zip, "Util.lua", "function Twice(x) return 2 * x end");
            }
            foreach (Object script in new WWW("file://" + bundle).assetBundle.LoadAll())
                LuaLoader.InsertLuaScript(script.name, script);

            LuaManager.Get().InitStart();
            Assert.Equal(new object[] { 7.0 }, LuaManager.Instance.CallFunction("Add", 2, 3));
            Assert.Null(LuaManager.Instance.CallFunction("Missing"));
            Assert.Contains("no role", Assert.Throws<LuaException>(() => LuaManager.Instance.CallFunction("Fail")).Message);
            LuaManager.Destroy();
            Assert.Null(LuaManager.Instance);
            File.Delete(bundle);
        }
    }
}
