/*
 * Checks client networking against a real loopback socket. TcpSocketClient is driven directly
 * first. Frames made of a 4-byte big-endian length, a 2-byte command and a 1-byte zip flag arrive
 * split or zlib-compressed, and must reach onMessage whole; a bad length ends the connection.
 * GameNetWork is then pumped as the game loop would pump it, to check its connect callback, its
 * Lua protocol handlers, its holding of sends until login and its reconnect. The listener, client
 * and received list are static and shared, which relies on the assembly setting that runs tests
 * one at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Game.Brivotra;
using Xunit;

namespace Game.Tests
{
    public class NetReceiveTests
    {
        static TcpListener listener;
        static TcpSocketClient client;
        static List<string> got = new List<string>();

        static int Listen()
        {
            // Listening on port 0 lets the system pick a free port, which is read back below.
            Loom.Create();
            listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            TcpSocketClient.SetConverIPv6(false);
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        static Socket Connect()
        {
            int port = Listen();
            client = new TcpSocketClient("game");
            got.Clear();
            // Connect messages are skipped. Others are kept as 'cmd:text', with a second string
            // appended for Exception.
            client.onMessage = (cmd, buffer) =>
            {
                if (cmd != Protocal.Connect)
                    got.Add(cmd + ":" + buffer.ReadString() + (cmd == Protocal.Exception ? ":" + buffer.ReadString() : ""));
            };
            client.SendConnect("127.0.0.1", port);
            // AcceptSocket blocks until the client's connect arrives.
            return listener.AcceptSocket();
        }

        static void Pump(Func<bool> done)
        {
            // Gives up after 500 rounds of 10 ms, about five seconds, even if done never holds.
            for (int i = 0; i < 500 && !done(); i++)
            {
                client.Update(0, 0);
                Thread.Sleep(10);
            }
        }

        static byte[] Frame(byte[] body, bool zip)
        {
            // The length counts the header too, so a 10-byte body becomes 10 + intHeadSLen.
            int len = body.Length + TcpSocketClient.intHeadSLen;
            MemoryStream s = new MemoryStream();
            // The length goes out big-endian in four bytes, then command 20001 in two bytes, then
            // the zip flag.
            s.Write(new byte[] { (byte)(len >> 24), (byte)(len >> 16), (byte)(len >> 8), (byte)len, 20001 >> 8, 20001 & 0xff, (byte)(zip ? 1 : 0) });
            s.Write(body, 0, body.Length);
            return s.ToArray();
        }

        [Fact]
        public void ZippedAndPlainFrameBodiesReachTheHandlerWholeAcrossPartialReads()
        {
            if (World.Isolated(GetType())) return;
            string text = new string('x', 500) + "end";
            ByteBuffer body = new ByteBuffer();
            body.WriteString(text);
            byte[] plain = body.ToBytes();
            MemoryStream zipped = new MemoryStream();
            // Disposing the zlib stream flushes its last block, so the buffer is read only after
            // the using block ends.
            using (ZLibStream zlib = new ZLibStream(zipped, CompressionLevel.Optimal))
                zlib.Write(plain, 0, plain.Length);
            byte[] first = Frame(zipped.ToArray(), true);

            using (Socket peer = Connect())
            {
                Pump(() => client.bConnected);
                // Sends all but the last five bytes and runs an Update, so the client sees an
                // incomplete frame and has to wait for the rest.
                peer.Send(first, 0, first.Length - 5, SocketFlags.None);
                Thread.Sleep(50);
                client.Update(0, 0);
                peer.Send(first, first.Length - 5, 5, SocketFlags.None);
                peer.Send(Frame(plain, false));
                // Both frames carry the same 503-character string.
                Pump(() => got.Count == 2);
            }
            client.Close();
            listener.Stop();
            Assert.Equal(new[] { "20001:" + text, "20001:" + text }, got);
        }

        [Fact]
        public void AFrameLengthShorterThanItsHeaderDropsTheConnectionWithAnException()
        {
            if (World.Isolated(GetType())) return;
            using (Socket peer = Connect())
            {
                Pump(() => client.bConnected);
                // A length of 3 is less than the seven header bytes, and the expected -4 is 3 - 7.
                peer.Send(new byte[] { 0, 0, 0, 3, 0, 1, 0 });
                Pump(() => got.Count == 1);
            }
            listener.Stop();
            // The error arrives as an Exception message, command 102, that names the socket.
            Assert.StartsWith("102:game:socketId:", got[0]);
            Assert.EndsWith("invalid packet length:-4", got[0]);
            Assert.Equal(TcpSocketClient.ConnectState.OffLine, client.connectState);
            Assert.False(client.bConnected);
        }

        // GameNetWork and NxTimer pumped as MainApp.FixedUpdate does.
        [Fact]
        public void GameNetWorkRunsTheConnectCallbackFeedsLuaProtosAndHoldsSendsUntilLogin()
        {
            if (World.Isolated(GetType())) return;
            bool connected = false;
            List<string> lua = new List<string>();
            GameNetWork net = GameNetWork.Instance;
            // Listen only starts the server here; GameNetWork opens its own socket.
            net.ConnectGame("127.0.0.1", Listen(), () => connected = true);
            float time = 0f;
            Action<Func<bool>> run = (done) =>
            {
                for (int i = 0; i < 500 && !done(); i++, time += 0.02f)
                {
                    net.Update(time, 0.02f);
                    NxTimer.Instance.Update(time, 0.02f);
                    Thread.Sleep(10);
                }
            };
            using (Socket peer = listener.AcceptSocket())
            {
                // The Lua-side handler for command 20001 is registered before any data arrives.
                NetLuaInterface.AddProto(20001, (cmd, data) => lua.Add(cmd + ":" + ((ByteBuffer)data).ReadString()));
                ByteBuffer hello = new ByteBuffer();
                hello.WriteString("hi");
                // This message is sent before login, so it is expected to wait inside GameNetWork.
                NetLuaInterface.SendMessage(20002, hello);
                run(() => connected);
                ByteBuffer body = new ByteBuffer();
                body.WriteString("role");
                peer.Send(Frame(body.ToBytes(), false));
                run(() => lua.Count == 1);
                // The role frame came through, yet nothing has gone out.
                Assert.Equal(0, peer.Available);

                net.bLoginGameSus = true;
                // With the login flag set, the held message is sent; eight bytes is the least this
                // waits for.
                run(() => peer.Available >= 8);
                byte[] sent = new byte[peer.Available];
                peer.Receive(sent);
                ByteBuffer reply = new ByteBuffer(sent);
                // Outgoing frames differ from incoming ones: a 2-byte length equal to the whole
                // frame, a 2-byte command, then the body.
                Assert.Equal(new object[] { sent.Length, 20002, "hi" }, new object[] { (int)reply.ReadUShort(), (int)reply.ReadUShort(), reply.ReadString() });
            }
            // GameNetWork.Instance is shared, so the flag is reset here.
            net.bLoginGameSus = false;
            net.Disconnect();
            listener.Stop();
            Assert.Equal(new[] { "20001:role" }, lua);
        }

        [Fact]
        public void GameNetWorkConnectsAgainAfterARefusedConnect()
        {
            if (World.Isolated(GetType())) return;
            int port = Listen();
            // The freed port refuses connections, so the first connect fails.
            listener.Stop();
            int calls = 0;
            GameNetWork net = GameNetWork.Instance;
            net.ConnectGame("127.0.0.1", port, () => calls++);
            for (int i = 0; i < 500 && net.gameSocket.connectState != TcpSocketClient.ConnectState.ConnectFail; i++)
                Thread.Sleep(10);
            Assert.Equal(1, net.gameSocket.intFailConnectCount);

            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            // Connects again on the same port, now listening, and passes a null callback.
            net.ConnectGame("127.0.0.1", port, null);
            using (Socket peer = listener.AcceptSocket())
                for (int i = 0; i < 500 && calls == 0; i++)
                {
                    net.Update(0f, 0.02f);
                    Thread.Sleep(10);
                }
            net.Disconnect();
            listener.Stop();
            // The callback from the first ConnectGame is expected to run once after the second
            // connect succeeds.
            Assert.Equal(1, calls);
        }
    }
}
