/*
 * Tests the game socket against a loopback server, pumping the network and timer singletons as the
 * main loop does. Connect drops any earlier connection on the shared GameNetWork, connects with
 * login unconfirmed, and waits for the connect callback through RunUntil. RunUntil runs engine
 * frames until a condition holds or ten seconds pass. Messages sent before login must be held and
 * then framed, and an IPv6-only address must be reached.
 */
using System;
using System.Diagnostics;
using Game.Brivotra;
using GameServer;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class NetTests
    {
        internal static void RunUntil(Func<bool> done)
        {
            // The limit is wall-clock time, not engine time, and the final assert fails the test
            // if the condition never held.
            var clock = Stopwatch.StartNew();
            while (!done() && clock.Elapsed.TotalSeconds < 10) Engine.RunFrame(0.02f);
            Assert.True(done());
        }

        // As MainApp.FixedUpdate pumps them.
        internal static void Pump()
        {
            GameNetWork.Instance.Update(Time.time, 0.1f);
            NxTimer.Instance.Update(Time.time, 0.1f);
        }

        internal static GameNetWork Connect(LoopbackServer server)
        {
            if (Loom.Instance == null) Loom.Create();
            GameNetWork net = GameNetWork.Instance;
            // Clearing the login flag makes the sends that follow wait for login.
            net.Disconnect();
            net.bLoginGameSus = false;
            bool connected = false;
            net.ConnectGame("127.0.0.1", server.Port, () => connected = true);
            RunUntil(() => { Pump(); return connected; });
            return net;
        }

        [Fact]
        public void GameSocketHoldsMessagesUntilLoginThenSendsThemFramed()
        {
            if (World.Isolated(GetType())) return;
            using (var server = new LoopbackServer())
            {
                GameNetWork net = Connect(server);
                net.SendMessage(12005, new PtC12005 { intSceneId = 98, btId = 2, btFlag = 1, stDungeonId = 7 });
                for (int i = 0; i < 5; i++) net.SendMessage(13067);
                Pump();
                net.bLoginGameSus = true;
                // ushort length (body + 4), ushort cmd, then the fields big-endian in declaration order;
                // five held messages go out per tick, the sixth on the next one.
                System.Threading.Tasks.Task<byte[]> read = System.Threading.Tasks.Task.Run(() => server.Receive(32));
                RunUntil(() => { Pump(); return read.IsCompleted; });
                byte[] sent = read.Result;
                // 12005 is 0x2EE5, and length 12 is the 8-byte body (int 98, bytes 2 and 1, short
                // 7) plus 4.
                Assert.Equal(new byte[] { 0, 12, 0x2E, 0xE5, 0, 0, 0, 98, 2, 1, 0, 7 }, sent[..12]);
                // Bytes 28 to 31 are the fifth 13067 (0x330B) message, which has no body and so
                // has length 4; 12 + 5 × 4 = 32 bytes in all.
                Assert.Equal(new byte[] { 0, 4, 0x33, 0x0B }, sent[28..]);
                net.Disconnect();
            }
        }
        [Fact]
        public void AGameServerOnlyOnIPv6IsReachedWithAnIPv6Socket()
        {
            if (World.Isolated(GetType())) return;
            var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.IPv6Loopback, 0);
            // Where the IPv6 loopback can't be bound, the test returns early and passes.
            try { listener.Start(); } catch (System.Net.Sockets.SocketException) { return; }
            if (Loom.Instance == null) Loom.Create();
            bool connected = false;
            GameNetWork.Instance.ConnectGame(System.Net.IPAddress.IPv6Loopback.ToString(), ((System.Net.IPEndPoint)listener.LocalEndpoint).Port, () => connected = true);
            RunUntil(() => { Pump(); return connected; });
            GameNetWork.Instance.Disconnect();
            listener.Stop();
        }
    }
}
