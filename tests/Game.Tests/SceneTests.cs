using Game.Brivotra;
using GameServer;
using PureMVC.Core;
using PureMVC.Patterns;
using Resource;
using Xunit;

namespace Game.Tests
{
    public class SceneTests
    {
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
