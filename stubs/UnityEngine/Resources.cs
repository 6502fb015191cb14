// Engine stand-in: replaces UnityEngine's Resources, TextAsset, AssetBundle and AssetBundleRequest for this project.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
	public static class Resources
	{
		static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		public static Object Load(string path) { return Load(path, typeof(Object)); }
		/// <summary>
		/// Reads loose files under Application.dataPath/Resources and takes the first whose path
		/// without its extension matches, ignoring case, where Unity loads assets built into the
		/// player.
		/// </summary>
		public static Object Load(string path, Type type)
		{
			string key = path + "|" + type.FullName;
			if (loaded.TryGetValue(key, out Object o) && o != null) return o;
			string full = Path.Combine(Application.dataPath, "Resources", path);
			string dir = Path.GetDirectoryName(full);
			if (!Directory.Exists(dir)) return null;
			foreach (string file in Directory.GetFiles(dir))
			{
				if (!string.Equals(Path.ChangeExtension(file, null), full, StringComparison.OrdinalIgnoreCase) && file != full) continue;
				o = Assets.Make(Path.GetFileName(path), Path.GetExtension(file), File.ReadAllBytes(file), type);
				if (o != null) return loaded[key] = o;
			}
			return null;
		}
		public static AsyncOperation UnloadUnusedAssets()
		{
			loaded.Clear();
			// Unity frees unreferenced assets in the background; this only empties the cache, and
			// does so at once.
			return new AsyncOperation { isDone = true, progress = 1f };
		}
	}

	static class Assets
	{
		internal static Object Make(string name, string ext, byte[] bytes, Type want)
		{
			Type kind;
			switch (ext.ToLowerInvariant())
			{
				case ".prefab": kind = typeof(GameObject); break;
				case ".mat": kind = typeof(Material); break;
				case ".shader": kind = typeof(Shader); break;
				case ".png": case ".jpg": case ".tga": kind = typeof(Texture2D); break;
				case ".ttf": kind = typeof(Font); break;
				case ".ogg": case ".wav": case ".mp3": kind = typeof(AudioClip); break;
				default: kind = want == typeof(Object) || want == null ? typeof(TextAsset) : want; break;
			}
			if (want != null && !want.IsAssignableFrom(kind)) return null;
			Object o;
			// Image bytes are not decoded: every texture is a blank 2×2, where Unity gives the
			// image's own size and pixels.
			if (kind == typeof(TextAsset)) o = new TextAsset(bytes);
			else if (kind == typeof(GameObject)) o = Prefab(name, bytes);
			else if (kind == typeof(Texture2D)) o = new Texture2D(2, 2);
			else if (typeof(Object).IsAssignableFrom(kind) && !kind.IsAbstract && !typeof(Component).IsAssignableFrom(kind)) o = (Object)Activator.CreateInstance(kind, true);
			else return null;
			o.name = name;
			return o;
		}

		// A prefab file is JSON: {"<component type's full name>": {"<public field>": value, ...}, "/<child's name>": {<the child, in the same form>}, ...};
		// an asset gets no messages.
		static GameObject Prefab(string name, byte[] bytes)
		{
			if (bytes.Length == 0) return new GameObject(name, true, true);
			using (JsonDocument doc = JsonDocument.Parse(bytes))
				return Prefab(name, doc.RootElement);
		}

		static GameObject Prefab(string name, JsonElement json)
		{
			var go = new GameObject(name, true, true);
			foreach (JsonProperty p in json.EnumerateObject())
			{
				if (p.Name.StartsWith("/"))
				{
					Prefab(p.Name.Substring(1), p.Value).transform.SetParent(go.transform, false);
					continue;
				}
				Type type = typeof(GameObject).Assembly.GetType(p.Name);
				var c = (Component)Activator.CreateInstance(type, true);
				c.go = go;
				go.components.Add(c);
				foreach (JsonProperty f in p.Value.EnumerateObject())
				{
					FieldInfo field = type.GetField(f.Name);
					field.SetValue(c, f.Value.Deserialize(field.FieldType));
				}
			}
			return go;
		}
	}

	public class TextAsset : Object
	{
		readonly byte[] data;
		internal TextAsset(byte[] data) { this.data = data; }
		public byte[] bytes { get { return data; } }
		public string text { get { return Encoding.UTF8.GetString(data); } }
		public override string ToString() { return text; }
	}

	public class AssetBundle : Object
	{
		readonly List<(string name, string ext, byte[] data)> entries = new List<(string, string, byte[])>();
		readonly List<Object> made = new List<Object>();

		internal static AssetBundle FromBytes(byte[] data)
		{
			try
			{
				var bundle = new AssetBundle();
				using (var zip = new ZipArchive(new MemoryStream(data), ZipArchiveMode.Read))
					foreach (ZipArchiveEntry e in zip.Entries)
					{
						if (e.FullName.EndsWith("/")) continue;
						var ms = new MemoryStream();
						using (Stream s = e.Open()) s.CopyTo(ms);
						bundle.entries.Add((Path.ChangeExtension(e.FullName, null), Path.GetExtension(e.FullName), ms.ToArray()));
					}
				return bundle;
			}
			catch (InvalidDataException)
			{
				return null;
			}
		}

		/// <summary>
		/// Builds a new object on every call, where Unity returns the same object for the same
		/// asset.
		/// </summary>
		Object Make(int i, Type type)
		{
			var e = entries[i];
			Object o = Assets.Make(Path.GetFileName(e.name), e.ext, e.data, type);
			if (o != null) made.Add(o);
			return o;
		}

		public Object mainAsset { get { return entries.Count > 0 ? Make(0, typeof(Object)) : null; } }
		public Object Load(string name) { return Load(name, typeof(Object)); }
		public Object Load(string name, Type type)
		{
			for (int i = 0; i < entries.Count; i++)
				if (string.Equals(entries[i].name, name, StringComparison.OrdinalIgnoreCase) || string.Equals(Path.GetFileName(entries[i].name), name, StringComparison.OrdinalIgnoreCase))
				{
					Object o = Make(i, type);
					if (o != null) return o;
				}
			return null;
		}
		public AssetBundleRequest LoadAsync(string name, Type type)
		{
			// Finishes at once, unlike Unity's load in the background.
			return new AssetBundleRequest { asset = Load(name, type), isDone = true, progress = 1f };
		}
		public Object[] LoadAll()
		{
			var res = new List<Object>();
			for (int i = 0; i < entries.Count; i++) res.Add(Make(i, typeof(Object)));
			return res.ToArray();
		}
		public void Unload(bool unloadAllLoadedObjects)
		{
			if (unloadAllLoadedObjects) foreach (Object o in made) DestroyImmediate(o);
			made.Clear();
			entries.Clear();
		}
	}

	public class AssetBundleRequest : AsyncOperation
	{
		public Object asset { get; internal set; }
	}
}
