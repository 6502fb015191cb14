// The host's part of Unity for this project: sets the engine stand-in's folders, builds the boot
// scene's objects (a main camera and the object carrying Dalmedex.NX.Main) and runs the frame loop.
using System;
using System.IO;
using PureMVC.Interfaces;
using UnityEngine;

static class Program
{
    static void Main(string[] args)
    {
        // The first argument is the run time in seconds, parsed with the invariant culture so
        // "2.5" works in any locale. The default is 5.
        float seconds = args.Length > 0 ? float.Parse(args[0], System.Globalization.CultureInfo.InvariantCulture) : 5f;
        string root = FindRoot();
        // These paths are set before any component is created, because ResourcePath builds bundle
        // URLs from them. Downloaded bundles go under the temp folder and stay there between runs.
        Application.dataPath = Path.Combine(root, "Assets");
        Application.streamingAssetsPath = Path.Combine(root, "Assets", "StreamingAssets");
        Application.persistentDataPath = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "GamePersistent")).FullName;

        // Prints each Login, Scene and Loading notification with the frame it arrived on.
        foreach (string name in new[] { "Login", "Scene", "Loading" })
            PureMVC.Core.View.Instance.RegisterObserver(name, new PureMVC.Patterns.Observer("HandleNotification", new Printer()));

        GameObject camera = new GameObject("Main Camera");
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        camera.AddComponent<Game.Brivotra.LiveAcrossLevels>();
        new GameObject("Main").AddComponent<Dalmedex.NX.Main>();

        const float frame = 1f / 60f;
        var clock = System.Diagnostics.Stopwatch.StartNew();
        // About 60 frames per second of the requested time.
        for (int i = 0; i < (int)(seconds / frame); i++)
        {
            Engine.RunFrame(frame);
            // Sleeps whenever the loop runs ahead of real time. For example, at frame 60 the
            // target is 1000 ms, so if 900 ms have passed it sleeps 100 ms. A slow frame is not
            // made up for by skipping frames.
            int ahead = (int)(i * frame * 1000 - clock.ElapsedMilliseconds);
            if (ahead > 0) System.Threading.Thread.Sleep(ahead);
        }
        Console.WriteLine("Stopped after {0} s ({1} frames); the game now waits for its Lua loading screen (\"Loading\"/\"LOADINGVIEW_LOADED\").", seconds, Time.frameCount);
        Engine.Quit();
    }

    class Printer
    {
        public void HandleNotification(INotification n)
        {
            Console.WriteLine("notification {0}/{1} at frame {2}", n.Name, n.Type, Time.frameCount);
        }
    }

    static string FindRoot()
    {
        string dir = AppContext.BaseDirectory;
        // Walks up from the executable's folder to the one containing Game.csproj. If none is
        // found, the current directory is used.
        while (dir != null && !File.Exists(Path.Combine(dir, "Game.csproj")))
            dir = Path.GetDirectoryName(dir);
        return dir ?? Directory.GetCurrentDirectory();
    }
}
