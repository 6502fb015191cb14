/*
 * Drives the update flow end to end against a local FileServer and temporary folders. Each test
 * points Application's paths and the stored server URL at those folders, then steps the engine
 * with RunUntil until a callback or flag shows that the work is done. Served files are zip bundles
 * built by Bundle, and md5 values are lowercase hex, as the checks on PlayerPrefs expect. The
 * tests cover the version and asset-list check, the update screen's texts, APK checks, later
 * downloads, threaded list downloads, load order, the init-URL lookup and LZMA packing.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;
using Game.Brivotra;
using GameServer;
using Resource;
using UnityEngine;
using UpdateServer;
using Xunit;

namespace Game.Tests
{
    public class UpdateTests
    {
        /// <summary>
        /// Returns the bytes of a zip holding one text entry. The writer is disposed before the
        /// archive, and the archive before ToArray, so the entry and the zip's directory are fully
        /// written; leaveOpen keeps the stream for ToArray.
        /// </summary>
        static byte[] Bundle(string asset, string text)
        {
            var ms = new MemoryStream();
            using (var zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
            using (var w = new StreamWriter(zip.CreateEntry(asset).Open())) w.Write(text);
            return ms.ToArray();
        }

        /// <summary>
        /// Steps the engine in 0.02 s frames until done holds or ten seconds of wall time pass. It
        /// then asserts done, so a stalled update fails the test instead of hanging.
        /// </summary>
        static void RunUntil(Func<bool> done)
        {
            var clock = Stopwatch.StartNew();
            while (!done() && clock.Elapsed.TotalSeconds < 10) Engine.RunFrame(0.02f);
            Assert.True(done());
        }

        // A check as a script starts it, until the update screen closes; the screen's texts, dots dropped.
        static List<string> RunUpdateCheck()
        {
            // The OnStart callback only marks the end of the check. The loop waits as well for the
            // update screen to hide, so that the last text is seen.
            bool finished = false;
            List<string> shown = new List<string>();
            UpdateManager.Instance.OnStart(() => finished = true);
            RunUntil(() =>
            {
                UpdateProcessView view = UpdateProcessView._instance;
                if (view == null) return false;
                // Trailing dots and spaces are trimmed, so an animated "loading..." counts as one
                // state. A text is added only when it differs from the last one, which gives each
                // state once.
                string text = view.transform.Find("Container/Label").GetComponent<UILabel>().text.TrimEnd('.', ' ');
                if (shown.Count == 0 || shown[shown.Count - 1] != text) shown.Add(text);
                return finished && !view.gameObject.activeSelf;
            });
            return shown;
        }

        [Fact]
        public void UpdateCheckShowsItsStatesOnTheShippedUpdateScreenAndDownloadsTheChangedBundleOnce()
        {
            if (World.Isolated(GetType())) return;
            string dir = Directory.CreateTempSubdirectory().FullName;
            // The returned path is the server root that holds UIPrefabs, so served paths match the
            // asset list's "UIPrefabs/..." names.
            string served = Directory.CreateDirectory(Path.Combine(dir, "server", "UIPrefabs")).Parent.FullName;
            Application.persistentDataPath = Directory.CreateDirectory(Path.Combine(dir, "persistent")).FullName;
            Application.streamingAssetsPath = World.Shipped(Path.Combine(dir, "streaming"));
            byte[] bundle = Bundle("UIBag.txt", "bag");
            // The list entry carries this md5 and the bundle's length, which match the served
            // file, so the check treats the bundle as changed and fetches it.
            string md5 = Convert.ToHexString(MD5.HashData(bundle)).ToLowerInvariant();
            File.WriteAllBytes(Path.Combine(served, "UIPrefabs", "UIBag.assetbundle"), bundle);
            File.WriteAllBytes(Path.Combine(served, "version.assetbundle"), Bundle("version.txt", "apk:1\nasset:2"));
            File.WriteAllBytes(Path.Combine(served, "assetList.assetbundle"), Bundle("assetList.txt", $"UIPrefabs/UIBag.assetbundle:{md5}:{bundle.Length}:0:0:1"));

            using (var server = new FileServer(served))
            {
                PlayerPrefs.SetString(ResourcePath.serverPathKey, server.Url);
                // The states in order: an empty label, the config wait, a total of zero megabytes
                // over one file, then completion.
                Assert.Equal(new[] { "", "Waiting to load config", "Total(0.00M/0.00M)(0/1)", "Check completed, loading config. (does not use internet)" }, RunUpdateCheck());
                string local = ResourcePath.localPath + "UIPrefabs/UIBag.assetbundle";
                Assert.Equal(bundle, File.ReadAllBytes(local));
                Assert.Equal(md5, PlayerPrefs.GetString("UIPrefabs/UIBag.assetbundle__md5__"));
                // Version "1.2" is the served "apk:1" and "asset:2" joined after the update.
                Assert.Equal("1.2", UpdateManager.Instance.GetCurrentVersion());
                AssetBundleFileInfo loaded = null;
                // Once downloaded, the bundle loads from the local copy and its entry's text comes
                // back as a TextAsset.
                UpdateManager.Instance.LoadOrDownload(new AssetBundleFileInfo("UIPrefabs/UIBag", true), (info) => loaded = info, true);
                RunUntil(() => loaded != null);
                Assert.Equal("bag", ((TextAsset)loaded.obj).text);

                // The local file is overwritten, but its stored md5 still matches the list. The
                // second check therefore downloads nothing and "kept" stays.
                File.WriteAllText(local, "kept");
                RunUpdateCheck();
                Assert.Equal("kept", File.ReadAllText(local));
            }
        }
        [Fact]
        public void ApkCheckAsksLuaToUpdateWhenTheServerAppIsNewer()
        {
            if (World.Isolated(GetType())) return;
            string dir = Directory.CreateTempSubdirectory().FullName;
            string served = Directory.CreateDirectory(Path.Combine(dir, "server")).FullName;
            string data = Application.dataPath;
            // The data path is switched to dir, so the Resources folder made below is where
            // Resources.Load finds Main. It is set back at the end of the test.
            Application.dataPath = dir;
            Application.streamingAssetsPath = Directory.CreateDirectory(Path.Combine(dir, "streaming")).FullName;
            string resources = Directory.CreateDirectory(Path.Combine(dir, "Resources")).FullName;
            File.WriteAllText(Path.Combine(resources, "plugin_config.txt"), "{}");
            File.WriteAllText(Path.Combine(resources, "Main.txt"), "function UpdateVersion(c) channel = c end function Channel() return channel end");
            // The packaged version has apk 1, asset 9 and the server has apk 2, asset 1. Only the
            // app number is newer on the server, which should be enough to ask for an app update.
            File.WriteAllBytes(Path.Combine(Application.streamingAssetsPath, "version.assetbundle"), Bundle("version.txt", "apk:1\nasset:9"));
            File.WriteAllBytes(Path.Combine(served, "version.assetbundle"), Bundle("version.txt", "apk:2\nasset:1"));
            LuaLoader.InsertLuaScript("Main", Resources.Load("Main"));
            LuaManager.Get().InitStart();

            using (var server = new FileServer(served))
            {
                PlayerPrefs.SetString(ResourcePath.serverPathKey, server.Url);
                // The check calls Lua's UpdateVersion with the channel. The loop waits until
                // Channel returns that stored value.
                CSToLuaInterManager.CheckApkVesion();
                RunUntil(() => LuaManager.Instance.CallFunction("Channel")[0] != null);
            }
            Assert.Equal(ClientConfig.strChannelFlag, LuaManager.Instance.CallFunction("Channel")[0]);
            Assert.True(CheckVersion.Instance.isChangeApk);
            LuaManager.Destroy();
            Application.dataPath = data;
        }

        [Fact]
        public void LaterUpdateDownloadsTheListedFilesNotYetHere()
        {
            if (World.Isolated(GetType())) return;
            string dir = Directory.CreateTempSubdirectory().FullName;
            string served = Directory.CreateDirectory(Path.Combine(dir, "server", "Extra")).Parent.FullName;
            Application.persistentDataPath = Directory.CreateDirectory(Path.Combine(dir, "persistent")).FullName;
            byte[] far = Bundle("Far.txt", "far away");
            File.WriteAllBytes(Path.Combine(served, "Extra", "Far.assetbundle"), far);
            File.WriteAllBytes(Path.Combine(served, "version.assetbundle"), Bundle("version.txt", "apk:1\nasset:3"));
            File.WriteAllBytes(Path.Combine(served, "assetList.assetbundle"), Bundle("assetList.txt", "list"));
            AssetListManager.AssetListUpdateType.Clear();
            // The server files come from this parsed dictionary with md5 f00d, while the stored
            // md5 is "old", so the file counts as not yet here.
            AssetListManager.serverFilesDic = AssetListManager.Parse($"Extra/Far.assetbundle:f00d:{far.Length}:0:0:1");
            PlayerPrefs.SetString("Extra/Far.assetbundle__md5__", "old");
            PlayerPrefs.SetInt("Extra/Far.assetbundle__restype__", 0);

            using (var bare = new FileServer(Directory.CreateTempSubdirectory().FullName))
            using (var server = new FileServer(served))
            {
                // A server lacking the version file stops the update; a later call starts it again.
                PlayerPrefs.SetString(ResourcePath.serverPathKey, bare.Url);
                // This first call meets a server with no version file and stops. The loop then
                // calls again on every frame against the real server until the download is
                // finished.
                Game.Brivotra.LittleDownHelper.Instance.StartLaterUpdate();
                PlayerPrefs.SetString(ResourcePath.serverPathKey, server.Url);
                RunUntil(() =>
                {
                    Game.Brivotra.LittleDownHelper.Instance.StartLaterUpdate();
                    return Game.Brivotra.LittleDownHelper.Instance.isLittleDownFinish;
                });
            }
            Assert.Equal(far, File.ReadAllBytes(ResourcePath.localPath + "Extra/Far.assetbundle"));
            // The stored md5 is the list's f00d, not a hash of the bytes, so it comes from the
            // server list.
            Assert.Equal("f00d", PlayerPrefs.GetString("Extra/Far.assetbundle__md5__"));
            Assert.True(File.Exists(ResourcePath.GetDecompressPath("version")));
        }
        [Fact]
        public void ListDownloaderSavesEachFileAndReportsEachThenAll()
        {
            if (World.Isolated(GetType())) return;
            string dir = Directory.CreateTempSubdirectory().FullName;
            File.WriteAllText(Path.Combine(dir, "a.txt"), "first");
            File.WriteAllText(Path.Combine(dir, "b.txt"), "second");
            var each = new System.Collections.Generic.List<string>();
            bool all = false;
            using (var server = new FileServer(dir))
            {
                // Both files go to the "got" folder under dir. The last callback gets each file's
                // name, and the first one runs after all are saved.
                ThreadDownHelper.Instance.DownLoad(new[]
                {
                    new ThreadDownData { name = "a", url = server.Url + "a.txt", savepath = dir + "/got/a.txt" },
                    new ThreadDownData { name = "b", url = server.Url + "b.txt", savepath = dir + "/got/b.txt" },
                }, () => all = true, each.Add);
                RunUntil(() => all);
            }
            // The names are sorted before comparing, because the threaded downloads may report in
            // either order.
            each.Sort();
            Assert.Equal(new[] { "a", "b" }, each);
            Assert.Equal("second", File.ReadAllText(dir + "/got/b.txt"));

            // Timeouts are in seconds: a server that answers after a second is waited for.
            bool late = false;
            using (var slow = new LoopbackServer())
            {
                ThreadDownHelper.Instance.DownLoad(new[] { new ThreadDownData { name = "c", url = "http://127.0.0.1:" + slow.Port + "/c.txt", savepath = dir + "/got/c.txt" } }, () => late = true);
                // The reply comes after a one-second wait. The download must still succeed, so a
                // timeout shorter than a second would fail it.
                System.Threading.Thread.Sleep(1000);
                slow.Send(Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nContent-Length: 5\r\n\r\nlater"));
                RunUntil(() => late);
            }
            Assert.Equal("later", File.ReadAllText(dir + "/got/c.txt"));
        }
        // Type 5 is skipped by updating; a packaged file of that type counts unless flagged for update.
        [Fact]
        public void AnUpdateWithAFileMissingOnTheServerLeavesAPartialInstallOfTheUpToDateAndSkippedFiles()
        {
            if (World.Isolated(GetType())) return;
            string served = Directory.CreateDirectory(Path.Combine(Directory.CreateTempSubdirectory().FullName, "UIPrefabs")).Parent.FullName;
            Application.streamingAssetsPath = World.Shipped(served + "/packed");
            // In the packaged list both files are type 5, and only q has the update flag set.
            File.WriteAllBytes(served + "/packed/assetList.assetbundle", Bundle("assetList.txt", "Pack/p.assetbundle:1:1:5:0:1\nPack/q.assetbundle:1:1:5:1:2"));
            byte[] bundle = Bundle("A.txt", "a");
            string md5 = Convert.ToHexString(MD5.HashData(bundle)).ToLowerInvariant();
            File.WriteAllBytes(Path.Combine(served, "UIPrefabs", "A.assetbundle"), bundle);
            File.WriteAllBytes(Path.Combine(served, "version.assetbundle"), Bundle("version.txt", "apk:1\nasset:2"));
            // A's md5 matches the served file. far is listed but never served, so the update
            // cannot finish, and Skip's type 5 was added to the skipped types below.
            File.WriteAllBytes(Path.Combine(served, "assetList.assetbundle"), Bundle("assetList.txt",
                $"UIPrefabs/A.assetbundle:{md5}:1:0:0:1\nScenes/far.assetbundle:beef:1:0:0:2\nSkip/s.assetbundle:cafe:1:5:0:3"));
            AssetListManager.AssetListUpdateType.Add(5);

            using (var server = new FileServer(served))
            {
                PlayerPrefs.SetString(ResourcePath.serverPathKey, server.Url);
                RunUpdateCheck();
            }
            // A failed update keeps version "0.0" and writes no version file.
            Assert.Equal("0.0", UpdateManager.Instance.GetCurrentVersion());
            Assert.False(File.Exists(ResourcePath.GetDecompressPath("version")));
            ResourceUtils.Instance.Init();
            Assert.True(ResourceUtils.Instance.IsResourceExist("UIPrefabs/A.assetbundle"));
            // The skipped Skip file counts as present even though it was never downloaded.
            Assert.True(ResourceUtils.Instance.IsResourceExist("Skip/s.assetbundle"));
            Assert.False(ResourceUtils.Instance.IsResourceExist("Scenes/far.assetbundle"));
            // p is a packaged type 5 file without the flag, so it counts; q is flagged for update,
            // so it does not.
            Assert.True(ResourceUtils.Instance.IsResourceExist("Pack/p.assetbundle"));
            Assert.False(ResourceUtils.Instance.IsResourceExist("Pack/q.assetbundle"));
        }

        [Fact]
        public void LoadOrDownloadTakesTheDownloadedCopyThenThePackagedOneThenTheServerOnlyWhenAsked()
        {
            if (World.Isolated(GetType())) return;
            string dir = Directory.CreateTempSubdirectory().FullName;
            Application.streamingAssetsPath = Directory.CreateDirectory(Path.Combine(dir, "streaming")).FullName;
            string served = Directory.CreateDirectory(Path.Combine(dir, "server")).FullName;
            File.WriteAllBytes(Path.Combine(Application.streamingAssetsPath, "a.assetbundle"), Bundle("a.txt", "packed"));
            File.WriteAllBytes(Path.Combine(Application.streamingAssetsPath, "b.assetbundle"), Bundle("b.txt", "packed"));
            // "a" exists both downloaded and packaged, "b" only packaged, and "c" only on the
            // server.
            UpdateManager.CreateFile(ResourcePath.GetDecompressPath("a"), Bundle("a.txt", "downloaded"));
            byte[] c = Bundle("c.txt", "served");
            File.WriteAllBytes(Path.Combine(served, "c.assetbundle"), c);
            AssetListManager.serverFilesDic = AssetListManager.Parse("c.assetbundle:c0de:1:0:0:1");
            Func<string, bool, AssetBundleFileInfo> load = (name, download) =>
            {
                AssetBundleFileInfo got = null;
                // The third argument is passed true as in the other tests; the fourth says whether
                // fetching from the server is allowed.
                UpdateManager.Instance.LoadOrDownload(new AssetBundleFileInfo(name, true), (info) => got = info, true, download);
                RunUntil(() => got != null);
                return got;
            };

            using (var server = new FileServer(served))
            {
                PlayerPrefs.SetString(ResourcePath.serverPathKey, server.Url);
                Assert.Equal("downloaded", ((TextAsset)load("a", false).obj).text);
                Assert.Equal("packed", ((TextAsset)load("b", false).obj).text);
                // Without download permission a server-only file comes back with a null bundle
                // instead of being fetched.
                Assert.Null(load("c", false).bundle);
                Assert.Equal("served", ((TextAsset)load("c", true).obj).text);
            }
            Assert.Equal(c, File.ReadAllBytes(ResourcePath.GetDecompressPath("c")));
            // After the fetch the copy is saved under the decompress path, and its md5 is taken
            // from the parsed list.
            Assert.Equal("c0de", PlayerPrefs.GetString("c.assetbundle__md5__"));
        }

        [Fact]
        public void GameDataIsRequestedFromTheUrlInTheInitFileNamedByTheMd5OfTheFileKey()
        {
            if (World.Isolated(GetType())) return;
            string dir = Directory.CreateTempSubdirectory().FullName;
            Application.streamingAssetsPath = dir;
            File.WriteAllText(Path.Combine(dir, "init.json"), "{\"zone\":7}");
            ResourceUtils.hashFileKey = "k";
            ResourceUtils.hashFullFileKey = "full";
            // The init file's name is the md5 of the file key plus "_initurl". Each byte is
            // written with "x", so a byte below 16 gives one digit, not two.
            string hashed = string.Concat(Array.ConvertAll(MD5.HashData(Encoding.UTF8.GetBytes("k_initurl")), (b) => b.ToString("x")));
            bool done = false;
            using (var server = new FileServer(dir))
            {
                // The file holds a URL line and a second line after CRLF. The request is expected
                // to fetch the first line's URL and parse its JSON into jsonData.
                File.WriteAllText(Path.Combine(dir, hashed + ".txt"), server.Url + "init.json\r\nbackup");
                UpdateManager.Instance.RequestHttpGameData(() => done = true);
                RunUntil(() => done);
            }
            Assert.Equal(7, (int)UpdateManager.jsonData["zone"]);
        }

        [Fact]
        public void LzmaFilesKeepPropertiesAndSizeInTheirHeaderAndUnpackWhole()
        {
            if (World.Isolated(GetType())) return;
            string dir = Directory.CreateTempSubdirectory().FullName;
            byte[] data = Encoding.UTF8.GetBytes(string.Concat(System.Linq.Enumerable.Repeat("lua script ", 500)) + "end");
            File.WriteAllBytes(dir + "/a.lua", data);
            UpdateManager.LZMACompressFile(dir + "/a.lua", dir + "/a.lzma");
            byte[] packed = File.ReadAllBytes(dir + "/a.lzma");
            // The packed file starts with five property bytes, followed by the unpacked length as
            // an Int64 at offset 5.
            Assert.Equal(data.Length, BitConverter.ToInt64(packed, 5));
            // The input is "lua script " 500 times plus "end", 5503 bytes in all, so the packed
            // file must be under 1375 bytes.
            Assert.True(packed.Length < data.Length / 4);
            Assert.Equal(data, UpdateManager.LZMADecompressBytes(packed));
            UpdateManager.LZMADecompressFile(dir + "/a.lzma", dir + "/b.lua");
            Assert.Equal(data, File.ReadAllBytes(dir + "/b.lua"));
        }
    }
}
