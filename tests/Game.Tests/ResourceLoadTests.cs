/*
 * Tests ResourceManager loading from fake bundles (zip files with text entries) and the icon pool
 * built on it. The first test fills the dependency and merge tables by hand. It then checks that a
 * dependency loads with its asset and that merged paths read from their shared bundle. It also
 * checks that unloading drops what nothing holds but keeps what is held, and that a bundle asked
 * for while in flight as a dependency still arrives.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using Game.Brivotra;
using Resource;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class ResourceLoadTests
    {
        static void Bundle(string dir, string path, params string[] assets)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(dir, path)));
            // Entries without an extension get .txt, and each entry's text is its own name, so a
            // loaded asset's text names it.
            using (ZipArchive zip = ZipFile.Open(Path.Combine(dir, path + ".assetbundle"), ZipArchiveMode.Create))
                foreach (string asset in assets)
                    using (StreamWriter w = new StreamWriter(zip.CreateEntry(Path.HasExtension(asset) ? asset : asset + ".txt").Open())) w.Write(asset);
        }

        // The two tables LoginMediator fills from bundle_dep and data_mergeRes.
        [Fact]
        public void DependenciesComeWithTheirAssetAndMergedAssetsFromTheirSharedBundle()
        {
            if (World.Isolated(GetType())) return;
            string dir = Directory.CreateTempSubdirectory().FullName;
            // Both roots point at the temp folder, so the bundles are found under either.
            Application.streamingAssetsPath = Application.persistentDataPath = dir;
            Bundle(dir, "UI/Main", "Main");
            Bundle(dir, "UI/Atlas", "Atlas");
            Bundle(dir, "UI/Icons", "Icon", "Other");
            ResourceManager rm = ResourceManager.Instance;
            rm.bundleDepDic["UI/Main"] = new List<BundleDepInfoConfigVo> { new BundleDepInfoConfigVo { dep = "UI/Atlas.assetbundle" } };
            rm.bundleMergeDic["UI/Icon"] = "UI/Icons";
            // UI/Icon and the UI/Pack prefix both map to UI/Icons; UI/Pack/Other is expected to
            // read the Other entry there.
            rm.bundleMergeDic["UI/Pack"] = "UI/Icons";
            Dictionary<string, string> got = new Dictionary<string, string>();
            foreach (string path in new[] { "UI/Main", "UI/Icon", "UI/Pack/Other" })
                rm.Load(path, (obj, param) => got[path] = obj == null ? null : ((TextAsset)obj).text);
            // One clock serves every wait, so ten seconds cover the whole test; the loops don't
            // fail on timeout, but the asserts after them do.
            Stopwatch clock = Stopwatch.StartNew();
            while (got.Count < 3 && clock.Elapsed.TotalSeconds < 10)
                Engine.RunFrame(0.02f);
            Assert.Equal(new[] { "Main", "Icon", "Other" }, new[] { got["UI/Main"], got["UI/Icon"], got["UI/Pack/Other"] });

            bool atOnce = false;
            rm.Load("UI/Atlas", (obj, param) => atOnce = ((TextAsset)obj).text == "Atlas");
            // Atlas came in as Main's dependency, so this load completes inside the call.
            Assert.True(atOnce);
            rm.UnloadAsset("UI/Atlas");
            rm.UnloadAsset("UI/Main");
            atOnce = false;
            rm.Load("UI/Atlas", (obj, param) => atOnce = true);
            // With both unloaded, Atlas is fetched again and only arrives on a later frame.
            Assert.False(atOnce);
            while (!atOnce && clock.Elapsed.TotalSeconds < 10)
                Engine.RunFrame(0.02f);
            Assert.True(atOnce);

            // Atlas, held on its own, stays held when Main, loaded after it, is unloaded.
            string main = null;
            rm.Load("UI/Main", (obj, param) => main = ((TextAsset)obj).text);
            while (main == null && clock.Elapsed.TotalSeconds < 10)
                Engine.RunFrame(0.02f);
            rm.UnloadAsset("UI/Main");
            atOnce = false;
            rm.Load("UI/Atlas", (obj, param) => atOnce = true);
            Assert.True(atOnce, "Atlas was dropped with Main although still held");

            // Frame asked for while Bag is fetching it as its dependency still comes.
            Bundle(dir, "UI/Bag", "Bag");
            Bundle(dir, "UI/Frame", "Frame");
            rm.bundleDepDic["UI/Bag"] = new List<BundleDepInfoConfigVo> { new BundleDepInfoConfigVo { dep = "UI/Frame.assetbundle" } };
            string bag = null, frame = null;
            rm.Load("UI/Bag", (obj, param) => bag = ((TextAsset)obj).text);
            // One frame lets Bag start fetching Frame as its dependency before Frame is asked for
            // directly.
            Engine.RunFrame(0.02f);
            rm.Load("UI/Frame", (obj, param) => frame = ((TextAsset)obj).text);
            while ((bag == null || frame == null) && clock.Elapsed.TotalSeconds < 10)
                Engine.RunFrame(0.02f);
            Assert.Equal("Bag", bag);
            Assert.Equal("Frame", frame);
        }

        [Fact]
        public void IconPoolHandsOutTheIconFromItsBundle()
        {
            if (World.Isolated(GetType())) return;
            string dir = Directory.CreateTempSubdirectory().FullName;
            Application.streamingAssetsPath = Application.persistentDataPath = dir;
            Bundle(dir, "Icon/Goods/201", "201.png");
            UITexture icon = new GameObject("Icon").AddComponent<UITexture>();
            Texture got = null;
            // GOODS with id 201 is expected to load Icon/Goods/201; the callback gets the texture,
            // and the widget shows the same one.
            IconModelPool.Instance.GetIconTexture(IconModelPool.GOODS, "201", icon, (texture, parms) => got = texture);
            Stopwatch clock = Stopwatch.StartNew();
            while (got == null && clock.Elapsed.TotalSeconds < 10)
                Engine.RunFrame(0.02f);
            Assert.Equal("201", got.name);
            Assert.Same(got, icon.mainTexture);
        }
    }
}
