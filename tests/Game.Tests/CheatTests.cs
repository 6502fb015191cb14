/*
 * Two tests check the cheat feature against a loopback TCP listener that stands in for the game
 * server. WithGameServer connects the game socket, marks it logged in, gives reads a 5 second
 * timeout, and hands the accepted socket to the test body before disconnecting. The first test
 * sends SEND_MIJI and reads the cheat text back as command 11001. The second opens the debug
 * console from the shipped UI definitions with two preset pages, taps a row button and then the
 * send button for each page, and expects that row's preset on the wire and the console closed.
 */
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
        // Stands in for the game server, on loopback: the game socket connects and is logged in, then run reads what it sends.
        static void WithGameServer(System.Action<Socket> run)
        {
            Loom.Create();
            TcpSocketClient.SetConverIPv6(false);
            TcpListener server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            GameNetWork.Instance.ConnectGame("127.0.0.1", ((IPEndPoint)server.LocalEndpoint).Port, null);
            using (Socket peer = server.AcceptSocket())
            {
                ChatTests.Pump(() => GameNetWork.Instance.gameSocket.bConnected);
                GameNetWork.Instance.bLoginGameSus = true;
                // With a 5000 ms timeout, a read for a message that never comes throws instead of
                // blocking the test.
                peer.ReceiveTimeout = 5000;
                run(peer);
            }
            // Once the peer socket is closed, the login flag is cleared and the client
            // disconnects, so GameNetWork starts the next test unconnected.
            GameNetWork.Instance.bLoginGameSus = false;
            GameNetWork.Instance.Disconnect();
            server.Stop();
        }

        [Fact]
        public void SendMijiNotificationSendsTheCheatLineToTheGameServer()
        {
            if (World.Isolated(GetType())) return;
            AppFacade.Instance.RegisterMediator(new CheatMediator());
            Facade.Instance.RegisterProxy(new CheatProxy());
            WithGameServer(peer =>
            {
                // The notification body "level 60" must reach the server unchanged as the content
                // of a 11001 message.
                AppFacade.Instance.SendNotification("Cheat", "level 60", "SEND_MIJI");

                Assert.Equal("level 60", ChatTests.Read<PtC11001>(peer, 11001).content);
            });
        }

        [Fact]
        public void OpenMijiViewOpensTheShippedConsoleWithThePresetsInRowsAndSendsTheTappedRowsPreset()
        {
            if (World.Isolated(GetType())) return;
            // The console's UI is loaded from the shipped streaming assets in the repository.
            Application.streamingAssetsPath = Path.Combine(World.Root(), "Assets", "StreamingAssets");
            GameObject camera = World.MainCamera();
            AppFacade.Instance.RegisterMediator(new CheatMediator());
            Facade.Instance.RegisterProxy(new CheatProxy());
            Facade.Instance.RegisterProxy(new SettingProxy());
            // Two pages with one preset each are added to a list reached through the CheatProxy
            // type, not through the instance registered above.
            CheatProxy.listCheatConfig.Add(new List<CheatConfigVo> { new CheatConfigVo { strTitle = "Level", strCheat = "level 60" } });
            CheatProxy.listCheatConfig.Add(new List<CheatConfigVo> { new CheatConfigVo { strTitle = "Gold", strCheat = "gold 5000" } });
            new NxUIDefine();
            NxUIDefine.Instance.RegisterDefine(new OutSideUIDefineStrategy());
            // The UI definitions from OutSideUIDefineStrategy are registered and initialised
            // before the debug widget is looked up.
            NxUIDefine.Instance.InitDefine();
            NxWidget console = NxLayout.Instance.GetWidget(NxUIWidgetNameDef.DebugWidget);
            WithGameServer(peer =>
            {
                // The open, tap and send cycle runs once per page, so reopening the console after
                // it closed is exercised too.
                foreach (int page in new[] { 0, 1 })
                {
                    AppFacade.Instance.SendNotification("MainMenu", null, "OPEN_MIJIVIEW");
                    ChatTests.Pump(() => console.isOpen);
                    Assert.True(console.go.activeSelf);
                    Assert.Equal("Send scroll", console.go.transform.Find("UICheatItem/Button/Label").GetComponent<UILabel>().text);
                    Transform list = console.go.transform.Find("UIScrollView");
                    // Child 1 of the scroll view holds the first row, with "Level" and an empty
                    // "None" second button, and child 2 holds the "Gold" row.
                    Assert.Equal(new[] { "Level", "None", "Gold" }, new[] { list.GetChild(1).Find("Button0/Label"), list.GetChild(1).Find("Button1/Label"), list.GetChild(2).Find("Button0/Label") }.Select(l => l.GetComponent<UILabel>().text));

                    // each row has its own button, so a tap picks that row's preset
                    list.GetChild(1 + page).Find("Button0").gameObject.SendMessage("OnClick", null, SendMessageOptions.DontRequireReceiver);
                    // The send button sends the tapped row's preset: "level 60" on the first pass
                    // and "gold 5000" on the second.
                    console.go.transform.Find("UICheatItem/Button").gameObject.SendMessage("OnClick", null, SendMessageOptions.DontRequireReceiver);
                    Assert.Equal(CheatProxy.listCheatConfig[page][0].strCheat, ChatTests.Read<PtC11001>(peer, 11001).content);
                    // Sending also closes the console.
                    Assert.False(console.isOpen);
                }
            });
            Object.Destroy(camera);
        }
    }
}
