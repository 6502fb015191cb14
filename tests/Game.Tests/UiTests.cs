using Game.Brivotra;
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

            layout.GetWidget<NxUIRootWidget>("NxUIRoot").RevertLastWidget();
            Assert.True(layout.GetWidget("Root_drama").isOpen);
            Assert.False(layout.GetWidget("Root_normal").isOpen);
            CSToLuaInterManager.CloseAllPopWidget();
            Assert.True(layout.GetWidget("Root_normal").isOpen);
            Assert.False(layout.GetWidget("Root_drama").isOpen);
            Assert.Same(layout.GetWidget("Root_normal").go.transform.parent.gameObject, LayerManager.Instance.UIRoot2D);
        }
    }
}
