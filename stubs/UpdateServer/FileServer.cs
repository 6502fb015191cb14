// HTTP server stand-in: replaces the game's update (resource) server and platform API server by serving a folder over HTTP on 127.0.0.1; keeps the last request body.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace UpdateServer
{
	public sealed class FileServer : IDisposable
	{
		readonly HttpListener listener = new HttpListener();
		readonly string root;

		public FileServer(string folder)
		{
			root = Path.GetFullPath(folder);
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
				string file = Path.GetFullPath(Path.Combine(root, Uri.UnescapeDataString(ctx.Request.Url.AbsolutePath).TrimStart('/')));
				if (file.StartsWith(root) && File.Exists(file))
				{
					byte[] data = File.ReadAllBytes(file);
					ctx.Response.ContentLength64 = data.Length;
					ctx.Response.OutputStream.Write(data, 0, data.Length);
				}
				else ctx.Response.StatusCode = 404;
				ctx.Response.Close();
			}
		}

		public void Dispose() { listener.Close(); }
	}
}
