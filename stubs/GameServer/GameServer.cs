// Game server stand-in: replaces the game's TCP game/chat server by one loopback connection on 127.0.0.1 (free port).
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace GameServer
{
	public sealed class LoopbackServer : IDisposable
	{
		readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		readonly Task<TcpClient> accepted;

		public LoopbackServer()
		{
			listener.Start();
			Port = ((IPEndPoint)listener.LocalEndpoint).Port;
			accepted = listener.AcceptTcpClientAsync();
		}

		public int Port { get; }

		NetworkStream Stream
		{
			get
			{
				if (!accepted.Wait(5000)) throw new TimeoutException("no client");
				NetworkStream s = accepted.Result.GetStream();
				s.ReadTimeout = 5000;
				return s;
			}
		}

		public byte[] Receive(int count)
		{
			byte[] data = new byte[count];
			for (int n = 0, r; n < count; n += r)
				if ((r = Stream.Read(data, n, count - n)) == 0) throw new EndOfStreamException();
			return data;
		}

		public void Send(byte[] data) { Stream.Write(data, 0, data.Length); }

		public void Dispose()
		{
			listener.Stop();
			if (accepted.IsCompletedSuccessfully) accepted.Result.Close();
		}
	}
}
