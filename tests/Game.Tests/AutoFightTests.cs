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
            if (World.Isolated(GetType())) return;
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

        [Fact]
        public void AutoFightChasesTheClosestLivingEnemyInItsBlock()
        {
            if (World.Isolated(GetType())) return;
            NxMapObj map = MovementTests.FlatMap(30);
            NxSpriteObj player = new NxSpriteObj(NxObjIDGenerator.nextId);
            player.Create(new SpriteObjectVO(SpriteGroup.SelfPlayer, CampGroup.Justice, new NxData("auto")));
            player.AddObjLogic(new SpriteAppearLogic());
            player.AddObjLogic(new SpriteMoveLogic(5f));
            player.AddObjLogic(new PlayerTargetLogic());
            player.AddObjLogic(new PlayerRobotLogic());
            map.AddSpiritObj(player, new Vector2(10f, 10f), new Vector2(1f, 0f));
            NxSpriteObj[] others = new NxSpriteObj[3];
            float[][] spots = { new[] { 20f, 10f }, new[] { 13f, 12f }, new[] { 11f, 10f } };
            int[] camps = { CampGroup.Evil, CampGroup.Evil, CampGroup.Justice };
            for (int i = 0; i < 3; i++)
            {
                others[i] = new NxSpriteObj(NxObjIDGenerator.nextId);
                others[i].Create(new SpriteObjectVO(SpriteGroup.Monster, camps[i], new NxData("m" + i)));
                others[i].AddObjLogic(new SpriteAppearLogic());
                map.AddSpiritObj(others[i], new Vector2(spots[i][0], spots[i][1]), new Vector2(1f, 0f));
            }

            new LuaSpriteObj(player).DoAction(LuaSpriteAction.RobotAuto, true, 1);
            for (int i = 0; i < 3; i++) player.Process(i * 0.1f, 0.1f);

            Assert.Same(others[1], player.logic<PlayerTargetLogic>(LogicGroup.PlayerTarget).m_Chase.objChase);
        }

        [Fact]
        public void GuardPetChasesItsOwnHostNotTheLocalPlayer()
        {
            if (World.Isolated(GetType())) return;
            NxMapObj map = MovementTests.FlatMap(30);
            for (int i = 0; i < 900; i++) map.terrain.data.m_terrainBlock[i] = 1;
            NxSpriteObj player = SceneManager.Instance.player;
            player.Destroy();
            player.Create(new SpriteObjectVO(SpriteGroup.SelfPlayer, CampGroup.Justice, new NxData("me")));
            map.AddSpiritObj(player, new Vector2(2f, 2f), new Vector2(1f, 0f));
            NxSpriteObj host = new NxSpriteObj(NxObjIDGenerator.nextId);
            host.Create(new SpriteObjectVO(SpriteGroup.Player, CampGroup.Justice, new NxData("host")));
            host.AddObjLogic(new SpriteMoveLogic(4f));
            map.AddSpiritObj(host, new Vector2(20f, 10f), new Vector2(1f, 0f));
            NxSpriteObj pet = new NxSpriteObj(NxObjIDGenerator.nextId);
            pet.Create(new SpriteObjectVO(SpriteGroup.Pet, CampGroup.Justice, new NxData("pet")));
            pet.AddObjLogic(new SpriteMoveLogic(5f));
            pet.AddObjLogic(new SpriteAIGuardLogic(), 0.1f);
            map.AddSpiritObj(pet, new Vector2(17f, 10f), new Vector2(1f, 0f));
            pet.logic<SpriteAIGuardLogic>(LogicGroup.AIGuard).StartAIGuard(host, 2f);

            for (int i = 0; i < 10; i++) pet.Process(i * 0.1f, 0.1f);

            Assert.True(pet.position.x > 17.5f);
            Assert.Equal(10f, pet.position.y, 3);
            player.Destroy();
        }
    }
}
