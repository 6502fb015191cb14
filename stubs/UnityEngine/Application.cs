// Engine stand-in: replaces UnityEngine's Application (platform, folders, level switching) for this project.
using System;
using System.IO;

namespace UnityEngine
{
	public static class Application
	{
		static string data = Path.GetFullPath("Assets");
		static string persistent, temporary;

		public delegate void LogCallback(string condition, string stackTrace, LogType type);
		public static event LogCallback logMessageReceived;
		internal static void Report(object message, string stackTrace, LogType type)
		{
			if (logMessageReceived != null) logMessageReceived(message == null ? "Null" : message.ToString(), stackTrace ?? "", type);
		}

		/// <summary>
		/// Always WindowsPlayer in this stub, whatever the host; Unity reports the platform that is
		/// actually running.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.WindowsPlayer; } }
		public static int targetFrameRate { get; set; } = -1;
		public static string dataPath { get { return data; } set { data = value; } }
		public static string streamingAssetsPath { get; set; } = Path.Combine(Path.GetFullPath("Assets"), "StreamingAssets");
		public static string persistentDataPath
		{
			get { return persistent ?? (persistent = MakeDir("persistent")); }
			set { persistent = value; }
		}
		public static string temporaryCachePath
		{
			get { return temporary ?? (temporary = MakeDir("cache")); }
			set { temporary = value; }
		}
		static string MakeDir(string name)
		{
			string dir = Path.Combine(Path.GetTempPath(), "GameData", name);
			Directory.CreateDirectory(dir);
			return dir;
		}

		public static string loadedLevelName { get; private set; } = "";
		public static bool isLoadingLevel { get; private set; }

		public static void LoadLevel(string name) { LoadLevelAsync(name); }

		public static AsyncOperation LoadLevelAsync(string name)
		{
			var op = new AsyncOperation();
			isLoadingLevel = true;
			Action switcher = null;
			switcher = () =>
			{
				op.progress = 0.9f;
				if (!op.allowSceneActivation) return;
				Engine.EndOfFrame -= switcher;
				// Only destroys root objects without keepOnLoad; unlike Unity, nothing of the
				// named level is loaded.
				foreach (GameObject go in Engine.objects.ToArray())
					if (go.transform.parent is null && !go.keepOnLoad && !go.destroyed) go.DestroyNow();
				loadedLevelName = name;
				isLoadingLevel = false;
				op.progress = 1f;
				op.isDone = true;
				Engine.BroadcastAll("OnLevelWasLoaded", 0);
			};
			Engine.EndOfFrame += switcher;
			return op;
		}
	}

	public enum RuntimePlatform
	{
		OSXEditor = 0,
		OSXPlayer = 1,
		WindowsPlayer = 2,
		WindowsEditor = 7,
		IPhonePlayer = 8,
		Android = 11
	}

	public enum NetworkReachability
	{
	}
}
