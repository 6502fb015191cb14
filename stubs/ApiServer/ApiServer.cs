// Platform API server stand-in: replaces the game's "API2" HTTP server (order numbers, redeem codes, notices) on 127.0.0.1 (free port); answers every request with one set reply and keeps the last request body.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace ApiServer
{
	public sealed class LoopbackApi : IDisposable
	{
		readonly HttpListener listener = new HttpListener();
		readonly string reply;

		public LoopbackApi(string reply)
		{
			this.reply = reply;
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			Url = "http://127.0.0.1:" + port + "/";
			listener.Prefixes.Add(Url);
			listener.Start();
			Task.Run(Serve);
		}

		public string Url { get; }
		public string LastBody { get; private set; }

		async Task Serve()
		{
			while (listener.IsListening)
			{
				HttpListenerContext ctx;
				try { ctx = await listener.GetContextAsync(); }
				catch (Exception) { return; }
				using (var r = new StreamReader(ctx.Request.InputStream)) LastBody = r.ReadToEnd();
				byte[] data = Encoding.UTF8.GetBytes(reply);
				ctx.Response.ContentLength64 = data.Length;
				ctx.Response.OutputStream.Write(data, 0, data.Length);
				ctx.Response.Close();
			}
		}

		public void Dispose() { listener.Close(); }
	}
}
