using LuaInterface;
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
    }
}
