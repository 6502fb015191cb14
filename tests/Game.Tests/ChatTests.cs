/*
 * A loopback TCP listener stands in for the chat server in one end-to-end voice test, and the
 * helpers here are also used by CheatTests. Pump advances engine frames, the network layer and the
 * timer until a condition holds. Read and Send speak the framed message format from the server
 * side. The test checks that a stopped recording is sent as Base64 of zlib-compressed bytes, and
 * that a voice announcement makes the client request that voice once and play it.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Game.Brivotra;
using PureMVC.Patterns;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class ChatTests
    {
        /// <summary>
        /// Runs at most 300 rounds, each a 0.05 s frame for the engine, GameNetWork and NxTimer
        /// plus a 5 ms sleep so socket threads can progress; the final assert turns a timeout into
        /// a test failure instead of a hang.
        /// </summary>
        internal static void Pump(Func<bool> done)
        {
            for (int i = 0; i < 300 && !done(); i++)
            {
                Engine.RunFrame(0.05f);
                GameNetWork.Instance.Update(Time.time, 0.05f);
                NxTimer.Instance.Update(Time.time, 0.05f);
                Thread.Sleep(5);
            }
            Assert.True(done());
        }

        /// <summary>
        /// Reads one client frame: a 4-byte head whose first two bytes are the big-endian total
        /// length and last two the command, then length minus 4 body bytes decoded into T by its
        /// full type name. A 20-byte frame for 11017 has head 0x00 0x14 0x2B 0x09 and 16 body
        /// bytes.
        /// </summary>
        internal static T Read<T>(Socket peer, int cmd)
        {
            byte[] head = Read(peer, 4);
            Assert.Equal(cmd, head[2] << 8 | head[3]);
            return (T)ByteBufferHelper.BufferToObj(new ByteBuffer(Read(peer, (head[0] << 8 | head[1]) - 4)), typeof(T).FullName);
        }

        static byte[] Read(Socket peer, int count)
        {
            byte[] data = new byte[count];
            // Receive may return fewer bytes than asked, so the loop keeps reading at offset got
            // until count bytes have arrived.
            for (int got = 0; got < count; ) got += peer.Receive(data, got, count - got, SocketFlags.None);
            return data;
        }

        /// <summary>
        /// Writes a server frame: a 4-byte big-endian length, a 2-byte command and a zero byte,
        /// then the serialized body; the length is the body size plus TcpSocketClient.intHeadSLen.
        /// </summary>
        static void Send(Socket peer, int cmd, object msg)
        {
            ByteBuffer body = new ByteBuffer();
            ByteBufferHelper.ObjToBuffer(body, msg);
            byte[] bytes = body.ToBytes();
            int len = bytes.Length + TcpSocketClient.intHeadSLen;
            peer.Send(new byte[] { (byte)(len >> 24), (byte)(len >> 16), (byte)(len >> 8), (byte)len, (byte)(cmd >> 8), (byte)cmd, 0 });
            peer.Send(bytes);
        }

        [Fact]
        public void RecordedVoiceGoesZippedToTheChatServerAndAHeardOneIsFetchedAndPlayedOnce()
        {
            if (World.Isolated(GetType())) return;
            Loom.Create();
            Application.persistentDataPath = System.IO.Directory.CreateTempSubdirectory().FullName;
            System.IO.Directory.CreateDirectory(Application.persistentDataPath + "/tmp");
            TcpSocketClient.SetConverIPv6(false);
            Facade.Instance.RegisterProxy(new SettingProxy());
            Facade.Instance.RegisterProxy(new RoleInfoProxy());
            ChatVoiceProxy proxy = new ChatVoiceProxy();
            Facade.Instance.RegisterProxy(proxy);
            proxy.data.Set(ChatVoiceNameDef.CurrentChatChannel, ChatChannel.System);
            // The sound volume set here is what the later pumps watch: it must drop to 0 while the
            // voice plays and return to 1 afterwards.
            CSToLuaInterManager.SetSoundVolume(1f, 0.8f);
            // Stands in for the chat server, on loopback.
            TcpListener server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            // Port 0 let the system choose a free port, which is read back from LocalEndpoint for
            // the client.
            GameNetWork.Instance.ConnectChat("127.0.0.1", ((IPEndPoint)server.LocalEndpoint).Port, null);
            using (Socket peer = server.AcceptSocket())
            {
                Pump(() => GameNetWork.Instance.chatSocket.bConnected);
                // The client is marked as logged in to chat directly, with no login exchange on
                // the socket.
                GameNetWork.Instance.bLoginChatSus = true;
                // Stopping the recording makes the client send 11017 with the current channel and
                // the voice as Base64 of zlib-compressed bytes, here the text "This is a voice
                // test".
                ChatVoiceManager.Instance.SetRecordState("Stop");
                PtC11017 sent = Read<PtC11017>(peer, 11017);
                Assert.Equal(ChatChannel.System, sent.channel);
                Assert.Equal("This is a voice test", Encoding.UTF8.GetString(ZlibCompress.DecompressBytes(Convert.FromBase64String(sent.voice))));

                // The server announces voice 5 on the World channel, which the client must answer
                // with a 11018 request for that voice id.
                Send(peer, 11017, new PtS11017 { result = 1, channel = ChatChannel.World, time = 1, voiceId = 5, roleId = 9, roleName = "", image = "" });
                Pump(() => peer.Available > 0);
                PtC11018 asked = Read<PtC11018>(peer, 11018);
                Assert.Equal(5, asked.voiceId);
                Send(peer, 11018, new PtS11018 { result = 1, channel = ChatChannel.World, voiceId = 5, voice = sent.voice, time = 1 });
                // The volume going to 0 and then back to 1 marks playback starting and ending; no
                // bytes left on the peer afterwards means the voice was requested only once.
                Pump(() => SoundManager.Instance.fltSoundVolume == 0f);
                Pump(() => SoundManager.Instance.fltSoundVolume == 1f);
                Assert.Equal(0, peer.Available);
            }
            ChatVoiceManager.Instance.ClearAutoPlayVoice();
            GameNetWork.Instance.bLoginChatSus = false;
            GameNetWork.Instance.Disconnect();
            server.Stop();
        }
    }
}
