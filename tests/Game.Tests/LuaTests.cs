/*
 * Runs Lua scripts through LuaManager and checks what they reach in C#: the NxData and NxEvent
 * wraps, PureMVC proxies made from Lua, sprite actions, components, ClientConfig fields and the
 * end of the Lua state. Bundle writes pairs of name and code as zip entries. Feed loads such a
 * file as an asset bundle and inserts each script into LuaLoader, which has to happen before
 * LuaManager.Get().InitStart() runs Main. Most tests call LuaManager.Destroy() before they end.
 */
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
        // Writes the scripts as a bundle file.
        internal static void Bundle(string bundle, params string[] nameThenCode)
        {
            // The arguments alternate entry name and script text, so their count must be even; an
            // odd count makes nameThenCode[i + 1] throw. Each writer is disposed before the next
            // entry is created.
            using (ZipArchive zip = ZipFile.Open(bundle, ZipArchiveMode.Create))
                for (int i = 0; i < nameThenCode.Length; i += 2)
                    using (StreamWriter w = new StreamWriter(zip.CreateEntry(nameThenCode[i]).Open())) w.Write(nameThenCode[i + 1]);
        }

        // Feeds the scripts as the "Lua/Lua" bundle reaches LuaLoader.
        internal static void Feed(params string[] nameThenCode)
        {
            // A random name in the temp folder gives each call a file of its own. The file is
            // deleted once every loaded script has been handed to LuaLoader.
            string bundle = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Bundle(bundle, nameThenCode);
            // Each asset keeps its entry name, such as Main.lua, and it is inserted under that
            // name.
            foreach (Object script in new WWW("file://" + bundle).assetBundle.LoadAll())
                LuaLoader.InsertLuaScript(script.name, script);
            File.Delete(bundle);
        }

        // NxData has a generated wrap, NxEvent a reflection-registered one; both come from LuaBinder.Bind.
        [Fact]
        public void LuaManagerRunsMainFromTheLuaBundleAndItsFunctionsCallTheWraps()
        {
            if (World.Isolated(GetType())) return;
            Feed("Main.lua", @"require 'Util'
                function Tally(name, times)
                    local data, e = Game.Brivotra.NxData.New(name), Game.Brivotra.NxEvent.New()
                    e:AddNotify('hit', function(ev, ctx) data:SetInt(ctx, data:Get(ctx, 0) + Twice(1)) end, 'hits')
                    for i = 1, times do e:ToNotify('hit') end
                    return data
                end
                function Fail() error('no role') end
                function Misuse(data) return pcall(data.SetInt, data, 'hits') end",
                "Util.lua", "function Twice(x) return 2 * x end");

            // InitStart runs the fed Main.lua, which loads Util.lua through require, so Tally and
            // Twice exist before they are called.
            LuaManager.Get().InitStart();
            // Each of the three ToNotify calls adds Twice(1) = 2 to a counter that starts from the
            // default 0, giving 6 under the key 'hits'.
            NxData data = (NxData)LuaManager.Instance.CallFunction("Tally", "role", 3)[0];
            Assert.Equal("role", data.name);
            Assert.Equal(6, data.Get<int>("hits"));
            // SetInt is called with no value, and pcall turns its error into false as the first
            // result instead of raising it.
            Assert.Equal(false, LuaManager.Instance.CallFunction("Misuse", data)[0]);
            // Calling a function that Main never defined yields null rather than an exception.
            Assert.Null(LuaManager.Instance.CallFunction("Missing"));
            // An error raised in Lua reaches C# as a LuaException whose message holds the Lua
            // text.
            Assert.Contains("no role", Assert.Throws<LuaException>(() => LuaManager.Instance.CallFunction("Fail")).Message);
            LuaManager.Destroy();
        }

        // A Lua proxy of a new name is one the facade holds, replaced by the next of its name; one under the name
        // of the game's own proxy reaches that proxy, whose requests its handlers answer.
        [Fact]
        public void ALuaProxyAnswersRequestsTableFirstAndANewOneOfItsNameRemovesIt()
        {
            if (World.Isolated(GetType())) return;
            // The game's own ChatVoice proxy is registered before Main runs, so the Lua proxy
            // named ChatVoice finds it.
            ChatVoiceProxy voice = new ChatVoiceProxy();
            PureMVC.Patterns.Facade.Instance.RegisterProxy(voice);
            Feed("Main.lua", @"log = {}
                local function make(name, tag)
                    local t = { OnRegister = function() log[#log + 1] = 'reg' .. tag end, OnRemove = function() log[#log + 1] = 'rem' .. tag end }
                    return Game.Brivotra.ProxyLuaIterface.New(name, t), t
                end
                local bag, t = make('Bag', 1)
                bag:RegRequest('Count', function(args) return args:GetArg(1) + args.ArgCount end)
                local r = { bag:Request('Count', t, 5), bag:RequestSimple('Count', 'x', 7), bag:Request('None', t) == nil }
                local again = make('Bag', 2)
                local chat = make('ChatVoice', 3)
                chat:RegRequest('AddToChat', function(args) heard = args:GetArg(1) end)
                chat:Destroy()
                function Get() return table.concat(log, ','), r[1], r[2], r[3], Game.Brivotra.ProxyLuaIterface.RetrieveProxy('Bag') == again end
                function Heard() return heard end");
            LuaManager.Get().InitStart();
            // Count returns GetArg(1) + ArgCount. With (t, 5) that is 5 + 2 = 7 and with ('x', 7)
            // it is 7 + 2 = 9, both Lua numbers and so doubles. The log shows the second Bag
            // removing the first (rem1 before reg2) and Destroy removing the chat proxy (rem3).
            object[] r = LuaManager.Instance.CallFunction("Get");
            // This is called from C# after chat:Destroy(), yet Heard is expected to return
            // 'hello', so the handler added through the Lua proxy still answers.
            voice.AddToChat(1, "hello", 0, 9, "Wen", 40, 0, 0, 1, 2, 1, "head9");
            Assert.Equal(new object[] { "reg1,rem1,reg2,reg3,rem3", 7.0, 9.0, true, true }, r);
            // The Lua ChatVoice did not take the game proxy's place in the facade.
            Assert.Same(voice, PureMVC.Patterns.Facade.Instance.RetrieveProxy(AppFacade.ChatVoice));
            Assert.Equal("hello", LuaManager.Instance.CallFunction("Heard")[0]);
            Assert.IsType<ProxyLuaIterface>(PureMVC.Patterns.Facade.Instance.RetrieveProxy("Bag"));
            LuaManager.Destroy();
        }

        // The main role on a flat map with the logics its moves need; a script takes it from
        // CSToLuaInterManager.GetPlayerLua and calls DoAction with the given arguments, then the frames run.
        static NxSpriteObj PlayerAfter(Vector2 at, string action, int frames)
        {
            // The action text is spliced straight into the call, so it must be a Lua argument list
            // such as '21, Vector2.New(6.5, 3.5)'.
            Feed("Main.lua", "function Act() Game.Brivotra.CSToLuaInterManager.GetPlayerLua():DoAction(" + action + ") end");
            NxMapObj map = MovementTests.FlatMap(20);
            NxSpriteObj player = SceneManager.Instance.player;
            player.Create(new SpriteObjectVO(SpriteGroup.SelfPlayer, CampGroup.Justice, new NxData("me")));
            player.AddObjLogic(new SpriteAppearLogic());
            player.AddObjLogic(new SpriteMoveLogic(4f));
            // The player is placed at the given point, facing +x.
            map.AddSpiritObj(player, at, new Vector2(1f, 0f));
            LuaManager.Get().InitStart();
            LuaManager.Instance.CallFunction("Act");
            // The state is destroyed before any frame runs; the move that DoAction started stays
            // on the player.
            LuaManager.Destroy();
            // Frame i runs at time i * 0.1 with a 0.1 s step.
            for (int i = 0; i < frames; i++) player.Process(i * 0.1f, 0.1f);
            return player;
        }

        // The stick direction is a Vector2 the script makes; DoAction hands it on through its params.
        [Fact]
        public void AScriptWalksThePlayerAlongADirectionItMade()
        {
            if (World.Isolated(GetType())) return;
            NxSpriteObj player = PlayerAfter(new Vector2(5f, 2f), "20, Vector2.New(0, 1), true", 5);
            // At speed 4, five frames are expected to cover four 0.1 s steps: y goes from 2 to 2 +
            // 1.6 = 3.6 and x stays unchanged.
            Assert.Equal(2f + 4f * 0.4f, player.position.y, 3);
            Assert.Equal(5f, player.position.x, 3);
        }

        [Fact]
        public void AScriptSendsThePlayerToAPointItMade()
        {
            if (World.Isolated(GetType())) return;
            // At speed 4 the 4-unit trip takes about ten 0.1 s frames, so twenty frames leave the
            // player resting exactly on the target.
            Assert.Equal(new Vector2(6.5f, 3.5f), PlayerAfter(new Vector2(2.5f, 3.5f), "21, Vector2.New(6.5, 3.5)", 20).position);
        }

        [Fact]
        public void AScriptAddsAComponentByTypeof()
        {
            if (World.Isolated(GetType())) return;
            // In the script, typeof yields the type that AddComponent needs.
            Feed("Main.lua", "function Label(go) return go:AddComponent(typeof(UILabel)) end");
            GameObject go = new GameObject("title");
            LuaManager.Get().InitStart();
            object label = LuaManager.Instance.CallFunction("Label", go)[0];
            LuaManager.Destroy();
            // The component returned to C# is the same instance the GameObject holds.
            Assert.Same(go.GetComponent<UILabel>(), label);
        }

        // strSystem reads ChannelConfig's strLanguage (the field's old name) by reflection, and the reverse.
        [Fact]
        public void LuaSavesTheAccountWithoutTheChannelFlagAndReadsTheChannelByReflection()
        {
            if (World.Isolated(GetType())) return;
            Feed("Main.lua", @"function Login(name)
                    local c = Game.Brivotra.ClientConfig
                    c.strAccountName = name
                    return c.strSystem .. ' ' .. c.strLanguage .. ' ' .. c.strChannelWholeStr
                end");
            LuaManager.Get().InitStart();
            // Logging in as 'pcann' leaves 'ann' saved under login_accountName; the three fields
            // read back come joined by spaces.
            Assert.Equal("windows zh pc_windows", LuaManager.Instance.CallFunction("Login", "pcann")[0]);
            Assert.Equal("ann", PlayerPrefs.GetString("login_accountName"));
            LuaManager.Instance.CallFunction("Login", "guest");
            // 'guest' changes only the in-memory name, and the saved value stays 'ann'.
            Assert.Equal(("guest", "ann"), (ClientConfig.strAccountName, PlayerPrefs.GetString("login_accountName")));
            LuaManager.Destroy();
        }

        // The login scene starts Lua and hands its manager to the "Lua" proxy, whose removal ends the state.
        [Fact]
        public void RemovingTheLuaProxyRunsDestroyLuaStateAndClosesTheState()
        {
            if (World.Isolated(GetType())) return;
            // A fresh temp folder makes the bundle written under Lua/Lua.assetbundle the only Lua
            // bundle there.
            Application.streamingAssetsPath = Directory.CreateTempSubdirectory().FullName;
            // StartModules and DestroyLuaState each send a LuaState notification whose type is the
            // function's own name; the other two functions do nothing.
            Bundle(Directory.CreateDirectory(Path.Combine(Application.streamingAssetsPath, "Lua")).FullName + "/Lua.assetbundle", "Main.lua", @"
                function Note(type) Game.Brivotra.CSToLuaInterManager.SendNotification('LuaState', nil, type) end
                function StartModules() Note('StartModules') end
                function SceneEventFree() end
                function SceneEventEnd() end
                function DestroyLuaState() Note('DestroyLuaState') end");
            BootTests.SceneListener lua = new BootTests.SceneListener();
            // The listener records the type of each LuaState notification.
            PureMVC.Core.View.Instance.RegisterObserver("LuaState", new PureMVC.Patterns.Observer("HandleNotification", lua));
            AppFacade.Instance.Init();
            SceneManager.Instance.dicSceneConfigInfo[97] = new SceneInfoConfigVo { intSceneId = 97, intSceneType = 100, strResId = "Login" };
            PureMVC.Patterns.Facade.Instance.SendNotification(AppProxyName.Scene, 97, SceneNotifyDef.GotoScene);
            // Waits until the scene change has started Lua and StartModules has reported.
            NetTests.RunUntil(() => lua.types.Count > 0);

            // Removing the proxy is the only step between the two notes, so DestroyLuaState must
            // have run by the time RemoveProxy returns.
            PureMVC.Patterns.Facade.Instance.RemoveProxy(AppProxyName.Lua);
            Assert.Equal(new[] { "StartModules", "DestroyLuaState" }, lua.types);
            Assert.Null(LuaManager.Instance);
        }
    }
}
