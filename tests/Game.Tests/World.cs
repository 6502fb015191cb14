using System;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.Loader;
using UnityEngine;

namespace Game.Tests
{
    // Each test runs in a world of its own, as each run of the player starts with fresh statics: a new
    // load context holds new copies of the game and the stand-ins (xunit's own assemblies are shared).
    public static class World
    {
        class Context : AssemblyLoadContext
        {
            protected override Assembly Load(AssemblyName name)
            {
                string file = Path.Combine(AppContext.BaseDirectory, name.Name + ".dll");
                return name.Name.StartsWith("xunit") || !File.Exists(file) ? null : LoadFromAssemblyPath(file);
            }
        }

        static bool Inside
        {
            get { return AssemblyLoadContext.GetLoadContext(typeof(World).Assembly) != AssemblyLoadContext.Default; }
        }

        // Call first in a test: outside a world it runs the test in a new one and returns true.
        public static bool Isolated(Type test, [System.Runtime.CompilerServices.CallerMemberName] string method = "")
        {
            if (Inside) return false;
            Context world = new Context();
            Assembly tests = world.LoadFromAssemblyPath(typeof(World).Assembly.Location);
            tests.GetType(typeof(World).FullName).GetMethod("Begin", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            Type type = tests.GetType(test.FullName);
            object instance = Activator.CreateInstance(type);
            try
            {
                using (world.EnterContextualReflection())
                    type.GetMethod(method).Invoke(instance, null);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
            finally
            {
                (instance as IDisposable)?.Dispose();
            }
            return true;
        }

        // The project's folder, where the shipped Assets are.
        internal static string Root()
        {
            string root = AppContext.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "Game.csproj"))) root = Path.GetDirectoryName(root);
            return root;
        }

        // A copy of the shipped StreamingAssets in dir.
        internal static string Shipped(string dir)
        {
            string shipped = Path.Combine(Root(), "Assets", "StreamingAssets");
            foreach (string file in Directory.GetFiles(shipped, "*", SearchOption.AllDirectories))
            {
                string to = Path.Combine(dir, Path.GetRelativePath(shipped, file));
                Directory.CreateDirectory(Path.GetDirectoryName(to));
                File.Copy(file, to);
            }
            return dir;
        }

        // The boot scene's main camera, as the start builds it.
        internal static GameObject MainCamera()
        {
            GameObject camera = new GameObject("Main Camera");
            camera.tag = "MainCamera";
            camera.AddComponent<Camera>();
            camera.AddComponent<Game.Brivotra.LiveAcrossLevels>();
            return camera;
        }

        static void Begin()
        {
            Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
        }
    }
}
