using System.IO;
using System.Linq;
using Game.Brivotra;
using GameServer;
using PureMVC.Core;
using PureMVC.Patterns;
using Resource;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class SceneTests
    {
        // The game's Lua part: the scene events the program calls, a loading screen that answers each scene load, the
        // answer to the hall's sprite request (the sprites are the tests'), and Run, a script the tests give.
        const string hallLua = @"
function StartModules() end
function SceneEventFree() end
function SceneEventEnd() end
function SceneEventInit(t) end
function SceneEventStart(t) end
function SceneEventAddSprite(s) end
function SceneEventRemoveSprite(s) end
function AddScreenEvent(l) end
function RemoveScreenEvent(l) end
function Run(code, ...) return load(code)(...) end
CS = Game.Brivotra.CSToLuaInterManager
CS.RegisterObserver('Scene', function(name, body, type)
  if type == 'SceneStartLoading' then CS.SendNotification('Loading', nil, 'LOADINGVIEW_LOADED') end
  if type == 'REQUEST_SCENE_NPC_MONSTER_INFO' then CS.SendNotification('Scene', 0, 'SCENE_ENTER_END') end
end)";

        // Boots as the start does from the shipped data and the configs given (bundle path, config), with hall 1001: a size x
        // size map of flat cells and the map config given. Lua loads the login scene, then goes to the hall; returns once
        // the hall is entered.
        internal static void Hall(int size, MapConfigVo map, params (string path, object config)[] configs)
        {
            string dir = World.Shipped(Directory.CreateTempSubdirectory().FullName);
            SceneInfoConfig scenes = new SceneInfoConfig();
            scenes.dicSceneInfo[97] = new SceneInfoConfigVo { intSceneId = 97, intSceneType = 100, strResId = "Login", strMapData = "Login", strMapData2 = "" };
            scenes.dicSceneInfo[1001] = new SceneInfoConfigVo { intSceneId = 1001, intSceneType = 1, strResId = "hall", strMapData = "hall", strMapData2 = "" };
            TerrainVo terrain = new TerrainVo { length = size, width = size, m_fltCellsize = 1f, m_terrainListHeight = new float[size * size] };
            terrain.m_mapTerrainValid = Enumerable.Repeat(true, size * size).ToArray();
            terrain.m_terrainBlock = Enumerable.Repeat(1, size * size).ToArray();
            configs = configs.Concat(new (string, object)[] { ("Config/proxy/data_scene", scenes), ("Config/sceneData/hall", terrain),
                ("Config/sceneConfig/1001", new SceneConfigVo { mapVo = map }) }).ToArray();
            foreach (var (path, config) in configs)
            {
                string bundle = Path.Combine(dir, path + ".assetbundle");
                Directory.CreateDirectory(Path.GetDirectoryName(bundle));
                PureMvcTests.WriteBundle(bundle, Path.GetFileName(path) + ".bytes", config);
            }
            File.Delete(Path.Combine(dir, "Lua", "Lua.assetbundle"));
            LuaTests.Bundle(Path.Combine(dir, "Lua", "Lua.assetbundle"), "Main.lua", hallLua);
            Application.streamingAssetsPath = dir;
            var scene = new BootTests.SceneListener();
            View.Instance.RegisterObserver(AppProxyName.Scene, new Observer("HandleNotification", scene));
            World.MainCamera();
            new GameObject("Main").AddComponent<Dalmedex.NX.Main>();
            NetTests.RunUntil(() => scene.types.Contains("SCENE_ENTER_END"));
            Lua("CS.SendNotification('Scene', 1001, 'GotoScene')");
            NetTests.RunUntil(() => scene.types.FindAll(t => t == "SCENE_ENTER_END").Count == 2);
        }

        // Runs a script in the game's Lua (its arguments as "...").
        internal static object[] Lua(string code, params object[] args)
        {
            return LuaManager.Instance.CallFunction("Run", args.Prepend(code).ToArray());
        }

        // A sprite of the hall's map (a SpriteGroup) added from Lua as the game's scripts add them.
        internal static LuaSpriteObj Sprite(int group, string name, float x, float y, int camp)
        {
            return (LuaSpriteObj)Lua(@"local group, name, x, y, camp = ...
                local map = Game.Brivotra.CSToLuaInterManager.GetLuaMapObj()
                local s = map:AddLuaSpriteObj(group, name, x, y, 1, 0, 0)
                s.strGroupCamp = camp
                map:EnterSceneSpriteObj(s, x, y, 1, 0, 0)
                return s", group, name, x, y, camp)[0];
        }

        static LoginSceneProxy LoginScene(int id, int type, string resId)
        {
            SceneManager.Instance.dicSceneConfigInfo[id] = new SceneInfoConfigVo { intSceneId = id, intSceneType = type, strResId = resId };
            UpdateManager.isUpdate = false;
            ResourceUtils.Instance.Init();
            Facade.Instance.RemoveProxy(AppProxyName.Lua);
            Facade.Instance.RemoveMediator("LuaMediator");
            // A scene proxy AppFacade.Init made goes, with its server handlers.
            Facade.Instance.RemoveProxy(AppProxyName.Scene);
            Facade.Instance.RegisterProxy(new FightingProxy());
            LoginSceneProxy login = new LoginSceneProxy();
            Facade.Instance.RegisterProxy(login);
            // A reply of 0 ends any switch an earlier test left open.
            login.GotoScene(0);
            return login;
        }

        [Fact]
        public void CreateRoleSceneReplacesTheLoginSceneProxy()
        {
            if (World.Isolated(GetType())) return;
            LoginScene(98, 101, "createrole").GotoCreateRoleScene();
            BaseSceneProxy scene = (BaseSceneProxy)Facade.Instance.RetrieveProxy(AppProxyName.Scene);
            Assert.IsType<CreateRoleSceneProxy>(scene);
            Assert.IsType<CreateRoleScenes>(scene.scene);
            Assert.Equal(98, scene.sceneInfo.intSceneId);
        }

        [Fact]
        public void SceneEnterRequestGoesToTheServerAndItsReplyLoadsTheHallWhichSendsTheNext()
        {
            if (World.Isolated(GetType())) return;
            World.MainCamera();
            // The game's proxies, the "Weather" one the map build fills among them.
            AppFacade.Instance.Init();
            LoginScene(1001, 1, "hall");
            SceneManager.Instance.dicSceneConfigInfo[1001].strMapData = "hall";
            using (var server = new LoopbackServer())
            {
                GameNetWork net = NetTests.Connect(server);
                net.bLoginGameSus = true;
                Facade.Instance.SendNotification(AppProxyName.Scene, new RequestArgs(1001, 2, 1), SceneNotifyDef.SCENE_ENTER_REQUEST);
                Assert.Equal(new byte[] { 0, 12, 0x2E, 0xE5, 0, 0, 0x03, 0xE9, 2, 1, 0, 0 }, server.Receive(12));

                // int total length (with the 7 header bytes), ushort cmd, bool zipped; PtS12005 body.
                server.Send(new byte[] { 0, 0, 0, 23, 0x2E, 0xE5, 0, 0, 0, 0x03, 0xE9, 0, 3, 0, 4, 0, 0, 0, 0, 0, 0, 0, 0 });
                NetTests.RunUntil(() => { NetTests.Pump(); return Facade.Instance.RetrieveProxy(AppProxyName.Scene) is HallSceneProxy; });
                BaseSceneProxy hall = (BaseSceneProxy)Facade.Instance.RetrieveProxy(AppProxyName.Scene);
                Assert.IsType<HallScene>(hall.scene);
                Assert.Equal(1001, SceneManager.Instance.intNextSceneId);

                var scene = new BootTests.SceneListener();
                View.Instance.RegisterObserver(AppProxyName.Scene, new Observer("HandleNotification", scene));
                Facade.Instance.SendNotification(AppProxyName.Loading, null, LoadingNotifyDef.LOADINGVIEW_LOADED);
                NetTests.RunUntil(() => { NetTests.Pump(); return scene.types.Contains("REQUEST_SCENE_NPC_MONSTER_INFO"); });
                Facade.Instance.SendNotification(AppProxyName.Scene, new RequestArgs(98, 2, 1), SceneNotifyDef.SCENE_ENTER_REQUEST);
                Assert.Equal(new byte[] { 0, 12, 0x2E, 0xE5, 0, 0, 0, 98, 2, 1, 0, 0 }, server.Receive(12));
                net.Disconnect();
            }
        }
        // A 12005 reply for a scene with no config fails, reported once per live handler.
        [Fact]
        public void AReplacedSceneProxyGetsNoMoreServerReplies()
        {
            if (World.Isolated(GetType())) return;
            LoginScene(98, 101, "createrole").GotoCreateRoleScene();
            var scene = new BootTests.SceneListener();
            View.Instance.RegisterObserver(AppProxyName.Scene, new Observer("HandleNotification", scene));
            System.Func<int> failed = () => scene.types.FindAll((t) => t == "SCENE_ENTER_NORES_FAILED").Count;
            using (var server = new LoopbackServer())
            {
                GameNetWork net = NetTests.Connect(server);
                server.Send(new byte[] { 0, 0, 0, 23, 0x2E, 0xE5, 0, 0, 0, 0x10, 0xE1, 0, 3, 0, 4, 0, 0, 0, 0, 0, 0, 0, 0 });
                NetTests.RunUntil(() => { NetTests.Pump(); return failed() > 0; });
                net.Disconnect();
            }
            Assert.Equal(1, failed());
        }
    }
}
