using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Game.Brivotra;
using PureMVC.Patterns;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class CheatTests
    {
        [Fact]
        public void SendMijiNotificationSendsTheCheatLineToTheGameServer()
        {
            if (World.Isolated(GetType())) return;
            Loom.Create();
            TcpSocketClient.SetConverIPv6(false);
            AppFacade.Instance.RegisterMediator(new CheatMediator());
            Facade.Instance.RegisterProxy(new CheatProxy());
            // Stands in for the game server, on loopback.
            TcpListener server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            GameNetWork.Instance.ConnectGame("127.0.0.1", ((IPEndPoint)server.LocalEndpoint).Port, null);
            using (Socket peer = server.AcceptSocket())
            {
                ChatTests.Pump(() => GameNetWork.Instance.gameSocket.bConnected);
                GameNetWork.Instance.bLoginGameSus = true;
                AppFacade.Instance.SendNotification("Cheat", "level 60", "SEND_MIJI");

                Assert.Equal("level 60", ChatTests.Read<PtC11001>(peer, 11001).content);
            }
            GameNetWork.Instance.bLoginGameSus = false;
            GameNetWork.Instance.Disconnect();
            server.Stop();
        }

        [Fact]
        public void OpenMijiViewOpensTheConsoleFromItsShippedViewWithThePresetsInRows()
        {
            if (World.Isolated(GetType())) return;
            Application.streamingAssetsPath = Path.Combine(World.Root(), "Assets", "StreamingAssets");
            GameObject camera = World.MainCamera();
            AppFacade.Instance.RegisterMediator(new CheatMediator());
            CheatProxy.listCheatConfig.Add(new List<CheatConfigVo> { new CheatConfigVo { strTitle = "Level" }, new CheatConfigVo { strTitle = "Gold" } });
            new NxUIDefine();
            NxUIDefine.Instance.RegisterDefine(new OutSideUIDefineStrategy());
            NxUIDefine.Instance.InitDefine();

            AppFacade.Instance.SendNotification("MainMenu", null, "OPEN_MIJIVIEW");
            NxWidget console = NxLayout.Instance.GetWidget(NxUIWidgetNameDef.DebugWidget);
            ChatTests.Pump(() => console.isOpen);

            Assert.True(console.go.activeSelf);
            Assert.Equal("Send scroll", console.go.transform.Find("UICheatItem/Button/Label").GetComponent<UILabel>().text);
            Transform row = console.go.transform.Find("UIScrollView").GetChild(1);
            Assert.Equal(new[] { "Level", "Gold", "None" }, new[] { 0, 1, 2 }.Select(i => row.Find("Button" + i + "/Label").GetComponent<UILabel>().text));
            Object.Destroy(camera);
        }
    }
}
