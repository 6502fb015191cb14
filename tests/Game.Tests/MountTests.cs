/*
 * Checks that MountMediator turns the RideMount notification into a Send51017 request to
 * MountProxy in only one of three role states.
 */
using Game.Brivotra;
using PureMVC.Patterns;
using Xunit;

namespace Game.Tests
{
    public class MountTests
    {
        [Fact]
        public void RideNotificationAsksForTheMountOnlyWhenOneIsReadyAndNoneIsShown()
        {
            if (World.Isolated(GetType())) return;
            MountProxy proxy = new MountProxy();
            Facade.Instance.RegisterProxy(proxy);
            Facade.Instance.RegisterMediator(new MountMediator());
            Facade.Instance.RegisterProxy(new RoleInfoProxy());
            int asked = 0;
            // The handler counts requests instead of sending them.
            proxy.RegRequest("Send51017", (RequestArgs args) => ++asked);
            NxSpriteObj player = SceneManager.Instance.player;
            player.Create(new SpriteObjectVO((int)SpriteGroup.SelfPlayer, 0, new NxData("player")));
            player.AddObjLogic(new SpriteInvolveLogic());
            player.AddObjLogic(new SpriteAppearLogic());
            player.AddObjLogic(new SpriteMoveLogic());
            NxData role = RoleInfoModel.Instance.roleBasicInfo;
            role.Set(RoleExteriorNxDataDef.intMountStatus, 1);
            role.Set(MountNxDataDef.intMountFigure, 0);

            // Mount status 1 with figure 0 is the one case expected to ask.
            AppFacade.Instance.SendNotification("Mount", null, MountNotifyDef.RideMount);
            role.Set(MountNxDataDef.intMountFigure, 9);
            // With figure 9 already set, no request is made.
            AppFacade.Instance.SendNotification("Mount", null, MountNotifyDef.RideMount);
            role.Set(MountNxDataDef.intMountFigure, 0);
            role.Set(RoleExteriorNxDataDef.intMountStatus, 2);
            // Status 2 with figure 0 makes no request either, so the count ends at 1.
            AppFacade.Instance.SendNotification("Mount", null, MountNotifyDef.RideMount);

            Assert.Equal(1, asked);
        }
    }
}
