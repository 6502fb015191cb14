using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Game.Brivotra;
using PureMVC.Patterns;
using Xunit;

namespace Game.Tests
{
    public class ChatTests
    {
        internal static void Pump(Func<bool> done)
        {
            for (int i = 0; i < 300 && !done(); i++)
            {
                GameNetWork.Instance.Update(0, 0);
                Thread.Sleep(10);
            }
            Assert.True(done());
        }

        internal static byte[] Read(Socket peer, int count)
        {
            byte[] data = new byte[count];
            for (int got = 0; got < count; ) got += peer.Receive(data, got, count - got, SocketFlags.None);
            return data;
        }

        [Fact]
        public void RecordedVoiceGoesZippedOnTheChatSocketAndAFetchedOnePlays()
        {
            Loom.Create();
            UnityEngine.Application.persistentDataPath = System.IO.Directory.CreateTempSubdirectory().FullName;
            System.IO.Directory.CreateDirectory(UnityEngine.Application.persistentDataPath + "/tmp");
            TcpSocketClient.SetConverIPv6(false);
            Facade.Instance.RegisterProxy(new SettingProxy());
            ChatVoiceProxy proxy = new ChatVoiceProxy();
            Facade.Instance.RegisterProxy(proxy);
            proxy.data.Set(ChatVoiceNameDef.CurrentChatChannel, 2);
            CSToLuaInterManager.SetSoundVolume(1f, 0.8f);
            // Stands in for the chat server, on loopback.
            TcpListener server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            GameNetWork.Instance.ConnectChat("127.0.0.1", ((IPEndPoint)server.LocalEndpoint).Port, null);
            using (Socket peer = server.AcceptSocket())
            {
                Pump(() => GameNetWork.Instance.chatSocket.bConnected);
                GameNetWork.Instance.bLoginChatSus = true;
                ChatVoiceManager.Instance.SetRecordState("Stop");

                byte[] head = Read(peer, 4);
                Assert.Equal(11017, head[2] << 8 | head[3]);
                ByteBuffer body = new ByteBuffer(Read(peer, (head[0] << 8 | head[1]) - 4));
                PtC11017 sent = (PtC11017)ByteBufferHelper.BufferToObj(body, typeof(PtC11017).FullName);
                Assert.Equal(2, sent.channel);
                Assert.Equal("This is a voice test", Encoding.UTF8.GetString(ZlibCompress.DecompressBytes(Convert.FromBase64String(sent.voice))));

                ByteBuffer reply = new ByteBuffer();
                ByteBufferHelper.ObjToBuffer(reply, new PtS11018 { result = 1, channel = 2, voiceId = 5, voice = sent.voice, time = 1 });
                byte[] bytes = reply.ToBytes();
                int len = bytes.Length + 3;
                peer.Send(new byte[] { (byte)(len >> 24), (byte)(len >> 16), (byte)(len >> 8), (byte)len, 11018 >> 8, 11018 & 0xff, 0 });
                peer.Send(bytes);
                Pump(() => SoundManager.Instance.fltSoundVolume == 0f);
            }
            ChatVoiceManager.Instance.ClearAutoPlayVoice();
            Assert.Equal(1f, SoundManager.Instance.fltSoundVolume);
            GameNetWork.Instance.bLoginChatSus = false;
            GameNetWork.Instance.Disconnect();
            server.Stop();
        }
    }
}
