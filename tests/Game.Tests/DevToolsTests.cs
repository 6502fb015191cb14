/*
 * One test checks that PickABTool, with isPickUpAB set, records a bundle loaded through
 * UpdateManager in needAsset.txt under the data path and copies the bundle file into NeedAssets,
 * even when the same bundle is requested twice.
 */
using System.IO;
using System.IO.Compression;
using Resource;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class DevToolsTests
    {
        [Fact]
        public void PickToolRecordsAndCopiesEachLoadedBundleOnce()
        {
            if (World.Isolated(GetType())) return;
            string dir = Directory.CreateTempSubdirectory().FullName;
            Application.dataPath = Directory.CreateDirectory(Path.Combine(dir, "Data")).FullName;
            // Streaming and persistent paths both point at one folder, which holds the bundle file
            // written below.
            Application.streamingAssetsPath = Application.persistentDataPath = Path.Combine(dir, "StreamingAssets");
            string bundle = Path.Combine(Directory.CreateDirectory(Path.Combine(Application.streamingAssetsPath, "ui")).FullName, "icon.assetbundle");
            // The bundle is a zip with one empty entry; its bytes are compared with the copy at
            // the end.
            using (ZipArchive zip = ZipFile.Open(bundle, ZipArchiveMode.Create)) zip.CreateEntry("icon.txt");
            PickABTool tool = new GameObject("Pick").AddComponent<PickABTool>();
            tool.isPickUpAB = true;

            int loaded = 0;
            // The same bundle is requested twice, yet the expected record lists it on one line
            // only.
            for (int i = 0; i < 2; i++)
                UpdateManager.Instance.LoadOrDownload(new AssetBundleFileInfo("ui/icon", true, false), (info) => loaded++, true);
            // Frames run until both callbacks have fired or 500 frames pass, and one more frame
            // runs before the output files are checked.
            for (int frame = 0; frame < 500 && loaded < 2; frame++)
                Engine.RunFrame(0.02f);
            Engine.RunFrame(0.02f);

            // Carriage returns are stripped so the check does not depend on line endings.
            Assert.Equal("ui/icon.assetbundle\n", File.ReadAllText(Path.Combine(Application.dataPath, "needAsset.txt")).Replace("\r", ""));
            Assert.Equal(File.ReadAllBytes(bundle), File.ReadAllBytes(Path.Combine(Application.dataPath, "NeedAssets", "ui", "icon.assetbundle")));
            Object.Destroy(tool.gameObject);
        }
    }
}
