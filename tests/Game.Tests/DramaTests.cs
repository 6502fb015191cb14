/*
 * One test builds the UI layout from NxUIDefineStrategy and checks that opening the drama root
 * widget, which starts closed, closes the open normal root widget and gives the drama widget its
 * normal panel.
 */
using Game.Brivotra;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class DramaTests
    {
        [Fact]
        public void OpeningTheDramaLayerTakesTheRootTabFromTheNormalLayer()
        {
            if (World.Isolated(GetType())) return;
            GameObject camera = World.MainCamera();
            new NxUIDefine();
            NxUIDefine.Instance.RegisterDefine(new NxUIDefineStrategy());
            NxUIDefine.Instance.InitDefine();
            NxWidget drama = NxLayout.Instance.GetWidget(NxUINodeNameDef.Root_drama);
            NxWidget normal = NxLayout.Instance.GetWidget("Root_normal");
            Assert.Equal(WidgetState.Close, drama.state);
            Assert.Equal(WidgetState.Open, normal.state);

            // Only the drama root is opened; the normal root's closing is expected to follow from
            // it.
            NxLayout.Instance.OpenWidget(NxUINodeNameDef.Root_drama);

            Assert.Equal(WidgetState.Open, drama.state);
            Assert.Equal(WidgetState.Close, normal.state);
            Assert.NotNull(drama.GetPanel(NxUIDramaWidget.strNormalPanel));
            // The UI definitions are destroyed so later tests build their own layout.
            NxUIDefine.Instance.Destroy();
            Object.Destroy(camera);
        }
    }
}
