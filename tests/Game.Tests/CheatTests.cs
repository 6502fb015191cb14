using System.Net;
using System.Net.Sockets;
using Game.Brivotra;
using PureMVC.Patterns;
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
    }
}
