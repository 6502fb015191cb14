// Engine stand-in: replaces UnityEngine's WWW and WWWForm for this project: file:// read at once, http:// through System.Net.Http.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW : YieldInstruction, IDisposable
	{
		static readonly HttpClient client = new HttpClient();
		volatile bool done;
		byte[] data;
		string err;
		AssetBundle bundle;
		Texture2D tex;

		public WWW(string url) : this(url, null) { }
		public WWW(string url, WWWForm form)
		{
			this.url = url;
			if (url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || url.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
			{
				Task.Run(async () =>
				{
					try
					{
						HttpResponseMessage r = form == null ? await client.GetAsync(url) : await client.PostAsync(url, form.Content());
						data = await r.Content.ReadAsByteArrayAsync();
						if (!r.IsSuccessStatusCode) err = (int)r.StatusCode + " " + r.ReasonPhrase;
					}
					catch (Exception e)
					{
						err = e.Message;
					}
					done = true;
				});
				return;
			}
			string path = url.StartsWith("file://", StringComparison.OrdinalIgnoreCase) ? url.Substring(7) : url;
			try { data = File.ReadAllBytes(path); }
			catch (Exception e) { err = "Couldn't open file " + path + ": " + e.Message; }
			done = true;
		}

		/// <summary>
		/// The version is ignored and nothing is cached, so each call fetches again, unlike Unity.
		/// </summary>
		public static WWW LoadFromCacheOrDownload(string url, int version) { return new WWW(url); }

		public string url { get; }
		public bool isDone { get { return done; } }
		/// <summary>
		/// Jumps from 0 to 1, where Unity reports partial progress.
		/// </summary>
		public float progress { get { return done ? 1f : 0f; } }
		public string error { get { return done ? err : null; } }
		public byte[] bytes { get { return done && data != null ? data : new byte[0]; } }
		public string text { get { return Encoding.UTF8.GetString(bytes); } }
		/// <summary>
		/// Gives a blank 2×2 texture that is never decoded from the downloaded bytes, as Unity's
		/// would be.
		/// </summary>
		public Texture2D texture { get { return tex ?? (tex = new Texture2D(2, 2)); } }
		public AssetBundle assetBundle { get { return bundle ?? (bundle = done && data != null ? AssetBundle.FromBytes(data) : null); } }
		internal override bool Waiting { get { return !done; } }
		/// <summary>
		/// Does nothing, where Unity's Dispose aborts a running download.
		/// </summary>
		public void Dispose() { }
	}

	public class WWWForm
	{
		readonly List<string> fields = new List<string>();
		readonly List<(string field, byte[] data, string file, string mime)> files = new List<(string, byte[], string, string)>();
		public void AddBinaryData(string fieldName, byte[] contents, string fileName, string mimeType) { files.Add((fieldName, contents, fileName, mimeType)); }
		public void AddField(string fieldName, string value) { fields.Add(Uri.EscapeDataString(fieldName) + "=" + Uri.EscapeDataString(value)); }
		public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }
		public byte[] data { get { return Encoding.UTF8.GetBytes(string.Join("&", fields)); } }
		internal HttpContent Content()
		{
			if (files.Count > 0)
			{
				var multi = new MultipartFormDataContent();
				foreach (string f in fields)
				{
					string[] kv = f.Split('=');
					multi.Add(new StringContent(Uri.UnescapeDataString(kv[1])), Uri.UnescapeDataString(kv[0]));
				}
				foreach (var f in files)
				{
					var part = new ByteArrayContent(f.data ?? new byte[0]);
					part.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(f.mime);
					multi.Add(part, f.field, f.file);
				}
				return multi;
			}
			var c = new ByteArrayContent(data);
			c.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/x-www-form-urlencoded");
			return c;
		}
	}
}
