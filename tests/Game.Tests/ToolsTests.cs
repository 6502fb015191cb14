/*
 * Tests two engine-level helpers: a hook that passes the engine's error logs to a Lua function,
 * and the tools for server time and opening days. Both run isolated, because the hook registers on
 * the engine log and the time tools are set through static calls.
 */
using Game.Brivotra;
using LuaInterface;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class ToolsTests
    {
        [Fact]
        public void LuaErrorHookGetsEngineErrorsOnlyWhileRegistered()
        {
            if (World.Isolated(GetType())) return;
            LuaState L = new LuaState();
            // The three nested BeginModule calls build the Game.Brivotra table the Lua code uses
            // to reach the manager. Each call needs its own EndModule.
            L.BeginModule(null);
            L.BeginModule("Game");
            L.BeginModule("Brivotra");
            Game_Brivotra_AndroidClientErrorManagerWrap.Register(L);
            L.EndModule();
            L.EndModule();
            L.EndModule();
            L.DoString(@"
                got = {}
                local m = Game.Brivotra.AndroidClientErrorManager.Instance
                m:SetHandLogFunc(function(c, s, t) got[#got + 1] = c .. ':' .. t end)
                m:Register()");
            // Only the error logged between Register and UnRegister should be recorded. The plain
            // log and the later error check both sides of that window.
            Debug.Log("fine");
            Debug.LogError("broken");
            L.DoString("Game.Brivotra.AndroidClientErrorManager.Instance:UnRegister()");
            Debug.LogError("later");
            Assert.Equal(new object[] { "broken:Error" }, L.DoString("return table.concat(got, ',')"));
            L.Dispose();
        }

        [Fact]
        public void ServerDaysCountFromTheOpeningDay()
        {
            if (World.Isolated(GetType())) return;
            // Opening is at noon (43200 s) of day 100. Setting the server time one day later puts
            // it in its second open day.
            int open = 100 * 86400 + 43200;
            ServerTimeTools.SetServerOpenTime(open);
            ServerTimeTools.SetServerTime(open + 86400);
            Assert.InRange(ServerTimeTools.GetServerTime() - (open + 86400), 0, 1);
            Assert.Equal(2, ServerTimeTools.GetServerOpenDay());
            // The end of day 1 is today's midnight.
            Assert.Equal(ServerTimeTools.MakeServerTime(), ServerTimeTools.GetServerDayEndTime(1));
        }
    }
}
