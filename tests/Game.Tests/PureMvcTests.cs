using Game.Brivotra;
using PureMVC.Patterns;
using Xunit;

namespace Game.Tests
{
    public class PureMvcTests
    {
        [Fact]
        public void LuaObserverGetsTheStartNotificationUntilRemoved()
        {
            string got = null;
            LuaMediatorListener.Instance.RegisterObserver("Login", (name, body, type) => got = name + "/" + body + "/" + type);
            Facade.Instance.SendNotification("Login", "lua", "START_LOADLOGINSCENE");
            Assert.Equal("Login/lua/START_LOADLOGINSCENE", got);

            LuaMediatorListener.Instance.RemoveObserver("Login", null);
            got = null;
            Facade.Instance.SendNotification("Login", "lua", "START_LOADLOGINSCENE");
            Assert.Null(got);
        }
    }
}
