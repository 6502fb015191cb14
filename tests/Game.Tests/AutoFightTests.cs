/*
 * Three hall scenes run the engine frame by frame to check the local player's idling and auto
 * fight: a HangUp notification after long idling, the choice of target and approach for a hang-up
 * skill, and a pet following the player that added it. Lua snippets drive the sprites.
 */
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
        /// <summary>
        /// Once registered with the facade, it records the Type of each HangUp notification in
        /// arrival order, so a test can count and check them.
        /// </summary>
        class HangUpWatch : Mediator
        {
            public List<string> types = new List<string>();
            public HangUpWatch() : base("HangUpWatch") { }
            public override IList<string> ListNotificationInterests() { return new List<string> { "HangUp" }; }
            public override void HandleNotification(INotification notification) { types.Add(notification.Type); }
        }

        // The game's frames are at most 0.1 s (MainApp), so 0.1 s frames run the hall's own clock.
        [Fact]
        public void HangUpIsSuggestedInTheHallAfterThreeHundredIdleSecondsUnlessAutoFightIsOn()
        {
            if (World.Isolated(GetType())) return;
            SceneTests.Hall(10, new MapConfigVo());
            LuaSpriteObj me = SceneTests.Sprite(SpriteGroup.SelfPlayer, "me", 3f, 3f, CampGroup.Justice);
            HangUpWatch watch = new HangUpWatch();
            Facade.Instance.RegisterMediator(watch);

            // 2900 frames of 0.1 s make 290 idle seconds, still under 300. The 400 more frames
            // bring the total to 330 s, so exactly one GotoHangUp must arrive.
            Engine.RunFrames(2900, 0.1f);
            Assert.Empty(watch.types);
            Engine.RunFrames(400, 0.1f);
            Assert.Equal(new[] { "GotoHangUp" }, watch.types);

            // Action 29 with true is the call the next test makes to start auto fight; with it on,
            // another 330 s must add no notification.
            SceneTests.Lua("local me = ... me:DoAction(29, true, 1)", me);
            Engine.RunFrames(3300, 0.1f);
            Assert.Single(watch.types);
        }

        [Fact]
        public void AutoFightInTheHallWalksToTheClosestLivingEnemyAndCastsItsHangUpSkillWithinChaseRange()
        {
            if (World.Isolated(GetType())) return;
            // Skill 2001 has a 1 s cooldown and one phase with a 2-unit chase range, and bHangup
            // marks it for auto fight; Hall is given it under Config/proxy/data_skill.
            SkillDataConfig skills = new SkillDataConfig();
            skills.dicSkill[2001] = new SkillPerformConfigVo { fltCD = 1f, btCacheCount = 1, btSkillActionType = 1 };
            skills.dicSkill[2001].listPhaseSkill.Add(new SkillPhasePerformConfigVo { fltKeepTime = 0.3f, fltChaseRange = 2f });
            skills.dicInfo[2001] = new SkillInfoConfigVo { bHangup = true };
            SceneTests.Hall(30, new MapConfigVo(), ("Config/proxy/data_skill", skills));
            object[] cast = null;
            ((FightingProxy)Facade.Instance.RetrieveProxy(AppProxyName.Fight)).RegRequest("Send20000", a => cast = a.m_args);
            LuaSpriteObj me = SceneTests.Sprite(SpriteGroup.SelfPlayer, "me", 10f, 10f, CampGroup.Justice);
            // Seen from me at (10, 10), far is 10 away and mid at (13, 12) is about 3.61 away.
            // friend is closer at 1 but in me's own camp, so mid must be the target.
            SceneTests.Sprite(SpriteGroup.Monster, "far", 20f, 10f, CampGroup.Evil);
            LuaSpriteObj mid = SceneTests.Sprite(SpriteGroup.Monster, "mid", 13f, 12f, CampGroup.Evil);
            SceneTests.Sprite(SpriteGroup.Monster, "friend", 11f, 10f, CampGroup.Justice);
            Engine.RunFrames(3, 1f / 30f);

            SceneTests.Lua("local me = ... me:SetOption(11, 2001, 1) me:SetOption(0, 5) me:DoAction(29, true, 1)", me);
            NetTests.RunUntil(() => cast != null);

            Assert.Same(mid.GetSpriteObj(), me.GetSpriteObj().logic<PlayerTargetLogic>(LogicGroup.PlayerTarget).m_Chase.objChase);
            // The walk stops at the 2-unit chase range, so the distance sits near 2. cast[8] holds
            // the skill id and cast[4] and cast[5] hold mid's point (13, 12).
            Assert.InRange((mid.position - me.position).magnitude, 1.9f, 2.1f);
            Assert.Equal(new object[] { 2001, 13f, 12f }, new[] { cast[8], cast[4], cast[5] });
        }

        [Fact]
        public void APetAHostAddsInTheHallGuardsItsHostNotTheLocalPlayer()
        {
            if (World.Isolated(GetType())) return;
            SceneTests.Hall(30, new MapConfigVo());
            SceneTests.Sprite(SpriteGroup.SelfPlayer, "me", 15f, 5f, CampGroup.Justice);
            LuaSpriteObj host = SceneTests.Sprite(SpriteGroup.Player, "host", 17f, 10f, CampGroup.Justice);
            LuaSpriteObj pet = (LuaSpriteObj)SceneTests.Lua("local host = ... host:SetOption(0, 4) return host:DoAction(35, 'pet', 2)", host)[0];

            SceneTests.Lua("local host = ... host:SetPosition(21, 10)", host);
            // The host has moved 4 along x to (21, 10). After 30 frames of 1/30 s the pet must be
            // near x 19 on y 10, beside the host and not near me at (15, 5).
            Engine.RunFrames(30, 1f / 30f);

            Assert.InRange(pet.position.x, 18.5f, 19.5f);
            Assert.Equal(10f, pet.position.y, 3);
        }
    }
}
