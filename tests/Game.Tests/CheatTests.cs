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

                byte[] head = ChatTests.Read(peer, 4);
                Assert.Equal(11001, head[2] << 8 | head[3]);
                ByteBuffer body = new ByteBuffer(ChatTests.Read(peer, (head[0] << 8 | head[1]) - 4));
                Assert.Equal("level 60", ((PtC11001)ByteBufferHelper.BufferToObj(body, typeof(PtC11001).FullName)).content);
            }
            GameNetWork.Instance.bLoginGameSus = false;
            GameNetWork.Instance.Disconnect();
            server.Stop();
        }
    }
}
