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
        [Fact]
        public void ZippedAndPlainFrameBodiesReachTheHandlerWhole()
        {
            Loom.Create();
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            string text = new string('x', 500) + "end";
            ByteBuffer body = new ByteBuffer();
            body.WriteString(text);
            byte[] plain = body.ToBytes();
            MemoryStream zipped = new MemoryStream();
            using (ZLibStream zlib = new ZLibStream(zipped, CompressionLevel.Optimal))
                zlib.Write(plain, 0, plain.Length);

            TcpSocketClient.SetConverIPv6(false);
            TcpSocketClient client = new TcpSocketClient("game");
            List<string> got = new List<string>();
            client.onMessage = (cmd, buffer) =>
            {
                if (cmd == 20001)
                    got.Add(buffer.ReadString());
            };
            client.SendConnect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
            using (Socket peer = listener.AcceptSocket())
            {
                MemoryStream frames = new MemoryStream();
                WriteFrame(frames, zipped.ToArray(), true);
                WriteFrame(frames, plain, false);
                peer.Send(frames.ToArray());
                for (int i = 0; i < 500 && got.Count < 2; i++)
                {
                    client.Update(0, 0);
                    Thread.Sleep(10);
                }
            }
            client.Close();
            listener.Stop();
            Assert.Equal(new[] { text, text }, got);
        }

        static void WriteFrame(MemoryStream s, byte[] body, bool zip)
        {
            int len = body.Length + TcpSocketClient.intHeadSLen;
            s.Write(new byte[] { (byte)(len >> 24), (byte)(len >> 16), (byte)(len >> 8), (byte)len, 20001 >> 8, 20001 & 0xff, (byte)(zip ? 1 : 0) });
            s.Write(body, 0, body.Length);
        }
    }
}
