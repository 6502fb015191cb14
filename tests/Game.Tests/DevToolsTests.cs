using System.IO;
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
            Application.streamingAssetsPath = Path.Combine(dir, "StreamingAssets");
            Directory.CreateDirectory(Path.Combine(Application.streamingAssetsPath, "Window", "ui"));
            File.WriteAllText(Path.Combine(Application.streamingAssetsPath, "Window", "ui.assetbundle"), "icons");
            PickABTool tool = new GameObject("Pick").AddComponent<PickABTool>();
            tool.isContainFolder = false;

            tool.AddABRecord("ui/icon");
            tool.AddABRecord("ui");
            tool.AddABRecord("missing");
            Engine.RunFrame(0.02f);

            Assert.Equal("ui.assetbundle\n", File.ReadAllText(Path.Combine(Application.dataPath, "needAsset.txt")).Replace("\r", ""));
            Assert.Equal("icons", File.ReadAllText(Path.Combine(Application.dataPath, "NeedAssets", "Window_ui.assetbundle")));
            Object.Destroy(tool.gameObject);
        }
    }
}
