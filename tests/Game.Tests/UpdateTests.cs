using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;
using Resource;
using UnityEngine;
using UpdateServer;
using Xunit;

namespace Game.Tests
{
    public class UpdateTests
    {
        static byte[] Bundle(string asset, string text)
        {
            var ms = new MemoryStream();
            using (var zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
            using (var w = new StreamWriter(zip.CreateEntry(asset).Open())) w.Write(text);
            return ms.ToArray();
        }

        static void RunUntil(Func<bool> done)
        {
            var clock = Stopwatch.StartNew();
            while (!done() && clock.Elapsed.TotalSeconds < 10) Engine.RunFrame(0.02f);
            Assert.True(done());
        }

        static void RunUpdateCheck()
        {
            bool finished = false;
            UpdateManager.Instance.OnStart(() => finished = true);
            RunUntil(() => finished);
        }

        [Fact]
        public void UpdateCheckDownloadsTheChangedBundleOnce()
        {
            string dir = Directory.CreateTempSubdirectory().FullName;
            string served = Directory.CreateDirectory(Path.Combine(dir, "server", "UIPrefabs")).Parent.FullName;
            Application.persistentDataPath = Directory.CreateDirectory(Path.Combine(dir, "persistent")).FullName;
            Application.streamingAssetsPath = Directory.CreateDirectory(Path.Combine(dir, "streaming")).FullName;
            byte[] bundle = Bundle("UIUpdateView.txt", "view");
            string md5 = Convert.ToHexString(MD5.HashData(bundle)).ToLowerInvariant();
            File.WriteAllBytes(Path.Combine(served, "UIPrefabs", "UIUpdate.assetbundle"), bundle);
            File.WriteAllBytes(Path.Combine(served, "version.assetbundle"), Bundle("version.txt", "apk:1\nasset:2"));
            File.WriteAllBytes(Path.Combine(served, "assetList.assetbundle"), Bundle("assetList.txt", $"UIPrefabs/UIUpdate.assetbundle:{md5}:{bundle.Length}:0:0:1"));

            using (var server = new FileServer(served))
            {
                PlayerPrefs.SetString(ResourcePath.serverPathKey, server.Url);
                RunUpdateCheck();
                string local = ResourcePath.localPath + "UIPrefabs/UIUpdate.assetbundle";
                Assert.Equal(bundle, File.ReadAllBytes(local));
                Assert.Equal(md5, PlayerPrefs.GetString("UIPrefabs/UIUpdate.assetbundle__md5__"));
                Assert.Equal("1.2", UpdateManager.Instance.GetCurrentVersion());
                AssetBundleFileInfo loaded = null;
                UpdateManager.Instance.LoadOrDownload(new AssetBundleFileInfo("UIPrefabs/UIUpdate", true), (info) => loaded = info, true);
                RunUntil(() => loaded != null);
                Assert.Equal("view", ((TextAsset)loaded.obj).text);

                File.WriteAllText(local, "kept");
                RunUpdateCheck();
                Assert.Equal("kept", File.ReadAllText(local));
            }
        }
    }
}
