using System.Collections.Generic;
using Game.Brivotra;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class AutoFightTests
    {
        class HangUpWatch : Mediator
        {
            public List<string> types = new List<string>();
            public HangUpWatch() : base("HangUpWatch") { }
            public override IList<string> ListNotificationInterests() { return new List<string> { "HangUp" }; }
            public override void HandleNotification(INotification notification) { types.Add(notification.Type); }
        }

        [Fact]
        public void HangUpIsSuggestedAfterThreeHundredIdleSecondsUnlessAutoFightIsOn()
        {
            NxMapObj map = MovementTests.FlatMap(10);
            NxSpriteObj player = SceneManager.Instance.player;
            player.Destroy();
            player.Create(new SpriteObjectVO(SpriteGroup.SelfPlayer, CampGroup.Justice, new NxData("idle")));
            player.AddObjLogic(new SpriteAppearLogic());
            player.AddObjLogic(new PlayerTargetLogic());
            player.AddObjLogic(new PlayerRobotLogic());
            player.AddObjLogic(new PlayerHangupLogic(), 0.5f);
            map.AddSpiritObj(player, new Vector2(3f, 3f), new Vector2(1f, 0f));
            SceneManager.Instance.sceneNxData.Set<int>(SceneNxDataDef.intSceneType, 1);
            HangUpWatch watch = new HangUpWatch();
            Facade.Instance.RegisterMediator(watch);

            for (int i = 0; i < 601; i++) player.Process(i * 0.5f, 0.5f);
            Assert.Empty(watch.types);
            player.Process(300.5f, 0.5f);
            Assert.Equal(new[] { "GotoHangUp" }, watch.types);

            player.logic<PlayerRobotLogic>(LogicGroup.Robot).m_auto.bAutoOpen = true;
            for (int i = 0; i < 602; i++) player.Process(301f + i * 0.5f, 0.5f);
            Assert.Single(watch.types);
            Facade.Instance.RemoveMediator("HangUpWatch");
            player.Destroy();
        }
    }
}
