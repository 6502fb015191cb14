// Makes the boot data in Assets/StreamingAssets: the config bundles (protobuf bytes of the game's own
// config classes), the shader list bundle, the Lua bundle (the scripts in Make/Lua), the UI bundles (each
// folder of Make/UI holding files is the bundle of that path: the views C# screens and widgets open, the
// update screen's font and atlas) and the update screen's background (a blank placeholder).
using System;
using System.IO;
using System.IO.Compression;
using Game.Brivotra;

static class Program
{
	static string streaming;

	static void Main()
	{
		string assets = AppContext.BaseDirectory;
		while (Path.GetFileName(assets) != "Assets") assets = Path.GetDirectoryName(assets);
		streaming = Path.Combine(assets, "StreamingAssets");

		Bundle("Config/bundle_dep", ("bundle_dep.bytes", Proto(new BundleDepConfigVo())));
		Bundle("Config/data_mergeRes", ("data_mergeRes.bytes", Proto(new MergeResConfig())));
		SceneInfoConfig scenes = new SceneInfoConfig();
		scenes.dicSceneInfo[SpecialScene.LOGIN] = new SceneInfoConfigVo { intSceneId = SpecialScene.LOGIN, strSceneName = "Login", intSceneType = 100, strResId = "Login", strMapData = "Login", strMapData2 = "" };
		Bundle("Config/proxy/data_scene", ("data_scene.bytes", Proto(scenes)));
		Bundle("Shader/ShadersListObj", ("ShadersListObj.prefab", Text("{\"Game.Scene.ShadersList\": {\"shaderList\": [], \"uiShaderList\": []}}")));
		Bundle("Lua/Lua", Files(Path.Combine(assets, "Make", "Lua")));
		string ui = Path.Combine(assets, "Make", "UI");
		foreach (string dir in Directory.GetDirectories(ui, "*", SearchOption.AllDirectories))
			if (Directory.GetFiles(dir).Length > 0) Bundle(Path.GetRelativePath(ui, dir), Files(dir));
		File.WriteAllBytes(Path.Combine(streaming, "updateloading.jpg"), new byte[0]);
	}

	static (string, byte[])[] Files(string dir)
	{
		return Array.ConvertAll(Directory.GetFiles(dir), f => (Path.GetFileName(f), File.ReadAllBytes(f)));
	}

	static byte[] Proto(object config)
	{
		MemoryStream ms = new MemoryStream();
		ProtoBuf.Serializer.NonGeneric.Serialize(ms, config);
		return ms.ToArray();
	}

	static byte[] Text(string text)
	{
		return System.Text.Encoding.UTF8.GetBytes(text);
	}

	// A bundle as the engine stand-in reads it: a zip of named assets, the first one its main asset.
	static void Bundle(string path, params (string name, byte[] bytes)[] assets)
	{
		string file = Path.Combine(streaming, path + ".assetbundle");
		Directory.CreateDirectory(Path.GetDirectoryName(file));
		File.Delete(file);
		using (ZipArchive zip = ZipFile.Open(file, ZipArchiveMode.Create))
			foreach (var asset in assets)
			{
				ZipArchiveEntry entry = zip.CreateEntry(asset.name);
				entry.LastWriteTime = new DateTimeOffset(2000, 1, 1, 0, 0, 0, TimeSpan.Zero);
				using (Stream s = entry.Open()) s.Write(asset.bytes, 0, asset.bytes.Length);
			}
		Console.WriteLine(file);
	}
}
