/*
 * Checks the UI layout once the outside UI definitions are registered: which root layers start
 * open, how reverting and closing pop widgets switch between them, and that the tip widget opens
 * from the shipped view and closes on a tap. Each test builds a new NxUIDefine, registers an
 * OutSideUIDefineStrategy, calls InitDefine, and then reads widgets by name from
 * NxLayout.Instance.
 */
using System.IO;
using System.Reflection;
using Game.Brivotra;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class UiTests
    {
        [Fact]
        public void RootLayersShareTheTabPanelAndTheLastClosedOneComesBack()
        {
            if (World.Isolated(GetType())) return;
            new NxUIDefine();
            NxUIDefineStrategy outside = new OutSideUIDefineStrategy();
            outside.Destroy();
            NxUIDefine.Instance.RegisterDefine(outside);
            NxUIDefine.Instance.InitDefine();
            NxLayout layout = NxLayout.Instance;
            Assert.True(layout.GetWidget("Root_normal").isOpen);
            Assert.True(layout.GetWidget("Root_newbie").isOpen);
            Assert.False(layout.GetWidget("Root_drama").isOpen);

            // Reverting brings back the last closed root, drama, and closes normal; closing all
            // pop widgets below swaps them back.
            layout.GetWidget<NxUIRootWidget>("NxUIRoot").RevertLastWidget();
            Assert.True(layout.GetWidget("Root_drama").isOpen);
            Assert.False(layout.GetWidget("Root_normal").isOpen);
            CSToLuaInterManager.CloseAllPopWidget();
            Assert.True(layout.GetWidget("Root_normal").isOpen);
            Assert.False(layout.GetWidget("Root_drama").isOpen);
            Assert.Same(layout.GetWidget("Root_normal").go.transform.parent.gameObject, LayerManager.Instance.UIRoot2D);
        }

        [Fact]
        public void TipsOpenFromTheirShippedViewShowingTheText()
        {
            if (World.Isolated(GetType())) return;
            // Points streaming assets at the project's shipped folder so the tip view loads from
            // there.
            Application.streamingAssetsPath = Path.Combine(World.Root(), "Assets", "StreamingAssets");
            GameObject camera = World.MainCamera();
            new NxUIDefine();
            NxUIDefine.Instance.RegisterDefine(new OutSideUIDefineStrategy());
            NxUIDefine.Instance.InitDefine();

            CSToLuaInterManager.ShowTips("", "Saved");
            NxWidget tips = NxLayout.Instance.GetWidget(NxUIWidgetNameDef.TipWidget);
            // Pumps until the tips report open, because the assertions below need the loaded view.
            ChatTests.Pump(() => tips.isOpen);

            Assert.True(tips.go.activeSelf);
            Assert.Equal("Saved", tips.go.transform.Find("Label").GetComponent<UILabel>().text);

            // A tap on an area that bubbles (as a script adds one) reaches it and then closes the tips.
            UIWidget area = NGUITools.AddChild(LayerManager.Instance.UIRoot2D).AddComponent<UIWidget>();
            area.transform.localPosition = new Vector3(500f, 300f, 0f);
            area.width = area.height = 40;
            int taps = 0;
            CSToLuaInterManager.AddArearTrigger(area, (go, pos) => taps++, true);
            // Finds the area's centre on screen; the next line gets Gesture's private static
            // mouse-down handler by reflection and calls it with that point, as a tap there.
            Vector3 tap = UICamera.currentCamera.WorldToScreenPoint(area.transform.position);
            ((Gesture.MouseHandler)typeof(Gesture).GetField("m_onMouse1DownE", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null))(tap);
            Assert.Equal(1, taps);
            Assert.False(tips.isOpen);
            Object.Destroy(camera);
        }
    }
}
