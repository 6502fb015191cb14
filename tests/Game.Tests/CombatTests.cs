/*
 * Tests combat for skills built in code: range performs that pick hit targets, player casts that
 * spend and recover charges, and offsize actions that move the caster, along with Lua-driven casts
 * in a hall scene. Each test loads a SkillDataConfig into SkillDataManager.Instance, or into the
 * hall scene, before creating performs or casting, places sprites on a flat map, then advances
 * time through Process calls or engine frames. Casts leave the client as "Send20000" and
 * "Send20001" requests on the fight proxy, and the tests capture these with RegRequest handlers.
 * Proxies live on the shared Facade.Instance, so a test that registers its own fight proxy removes
 * it again at the end.
 */
using System.Collections.Generic;
using System.Linq;
using Game.Brivotra;
using PureMVC.Patterns;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class CombatTests
    {
        /// <summary>
        /// Places a sprite of the given group and camp at (x, y), facing +x, and returns it. Each
        /// sprite is named "s" plus its UID, so names stay distinct.
        /// </summary>
        internal static NxSpriteObj Put(NxMapObj map, int group, int camp, float x, float y)
        {
            NxSpriteObj sprite = new NxSpriteObj(NxObjIDGenerator.nextId);
            sprite.Create(new SpriteObjectVO(group, camp, new NxData("s" + sprite.UID)));
            map.AddSpiritObj(sprite, new Vector2(x, y), new Vector2(1f, 0f));
            return sprite;
        }

        // Skill 1001: a timed circle of radius 3, 2 ahead of the caster, after 0.2 s.
        static SkillDataConfig TimedCircle()
        {
            SkillPerformRangeData range = new SkillPerformRangeData { strType = PerformRangeType.TimeType, strRangeType = PerformRangeFilterType.CircleType };
            range.listRegionData.Add(3f);
            range.listRangeData.AddRange(new[] { 0.2f, 2f, 0f });
            SkillPhasePerformConfigVo phase = new SkillPhasePerformConfigVo { fltKeepTime = 0.5f };
            phase.listRange.Add(range);
            SkillDataConfig config = new SkillDataConfig();
            // btCacheCount gives the number of stored casts. The charge test shows this: with 2
            // charges, three casts send only two requests.
            config.dicSkill[1001] = new SkillPerformConfigVo { fltCD = 2f, btCacheCount = 1, btSkillActionType = 1 };
            config.dicSkill[1001].listPhaseSkill.Add(phase);
            config.dicInfo[1001] = new SkillInfoConfigVo();
            return config;
        }

        // The dash to the locked enemy ends at its edge, and the circle 2 ahead of where it ends reaches the enemy beside it.
        [Fact]
        public void APerformedTimedCircleHitsEveryEnemyInsideItOnceTheDashToTheLockedEnemyEnds()
        {
            if (World.Isolated(GetType())) return;
            SceneTests.Hall(20, new MapConfigVo(), ("Config/proxy/data_skill", TimedCircle()));
            FightingProxy fight = (FightingProxy)Facade.Instance.RetrieveProxy(AppProxyName.Fight);
            object[] cast = null;
            List<string> hits = new List<string>();
            // The assignment is the handler's return value, and RunUntil waits for it to become
            // non-null.
            fight.RegRequest("Send20000", a => cast = a.m_args);
            // The third argument of a 20001 request is the array of hit sprites, and their names
            // are collected for the final assertion.
            fight.RegRequest("Send20001", a => { hits.AddRange(((LuaSpriteObj[])a.m_args[2]).Select(s => s.GetSpriteObj().nxData.name)); return null; });
            LuaSpriteObj me = SceneTests.Sprite(SpriteGroup.SelfPlayer, "me", 5f, 5f, CampGroup.Justice);
            LuaSpriteObj near = SceneTests.Sprite(SpriteGroup.Monster, "near", 7.5f, 6f, CampGroup.Evil);
            SceneTests.Sprite(SpriteGroup.Monster, "close", 6.5f, 5.2f, CampGroup.Evil);
            SceneTests.Sprite(SpriteGroup.Monster, "behind", 3f, 5f, CampGroup.Evil);
            SceneTests.Sprite(SpriteGroup.Monster, "friend", 7f, 5f, CampGroup.Justice);
            Engine.RunFrames(3, 1f / 30f);

            SceneTests.Lua("local me, near = ... me:SetOption(11, 1001, 1) me:DoAction(30, near) me:DoAction(27, 1001)", me, near);
            NetTests.RunUntil(() => cast != null);
            // The server confirms the cast (20000) with its perform, at the target with the target's radius.
            SceneTests.Lua("local me, x, y, r = ... me:DoAction(0, 8, 1, 1001, 1, Vector2.New(x, y), r)", me, cast[4], cast[5], cast[10]);
            Engine.RunFrames(10, 1f / 30f);

            // The names are sorted, so the order of hits does not matter. "behind" lies at x 3,
            // behind the caster, and "friend" shares the caster's camp, so neither is expected.
            Assert.Equal(new[] { "close", "near" }, hits.OrderBy(n => n));
        }

        // A joystick direction set from Lua (SetOption 4) is what a cast then faces, past the enemy near.
        [Fact]
        public void AJoystickDirectionSetFromLuaTurnsTheCastThatWay()
        {
            if (World.Isolated(GetType())) return;
            SceneTests.Hall(20, new MapConfigVo(), ("Config/proxy/data_skill", TimedCircle()));
            FightingProxy fight = (FightingProxy)Facade.Instance.RetrieveProxy(AppProxyName.Fight);
            object[] cast = null;
            fight.RegRequest("Send20000", a => cast = a.m_args);
            LuaSpriteObj me = SceneTests.Sprite(SpriteGroup.SelfPlayer, "me", 5f, 5f, CampGroup.Justice);
            SceneTests.Sprite(SpriteGroup.Monster, "near", 7.5f, 6f, CampGroup.Evil);
            Engine.RunFrames(3, 1f / 30f);

            SceneTests.Lua("local me = ... me:SetOption(11, 1001, 1) me:SetOption(4, Vector2.New(0, 1)) me:DoAction(27, 1001)", me);
            NetTests.RunUntil(() => cast != null);

            // "near" lies mostly toward +x from the caster, yet the heading ends as the joystick's
            // (0, 1).
            Assert.Equal(new Vector2(0f, 1f), me.GetSpriteObj().header);
        }

        [Fact]
        public void TimedCircleRangeHitsEnemiesInFrontOnceItsTimeComes()
        {
            if (World.Isolated(GetType())) return;
            SkillDataManager.Instance.InitConfigs(TimedCircle());

            NxMapObj map = MovementTests.FlatMap(20);
            NxSpriteObj player = Put(map, SpriteGroup.SelfPlayer, CampGroup.Justice, 5f, 5f);
            NxSpriteObj near = Put(map, SpriteGroup.Monster, CampGroup.Evil, 7.5f, 6f);
            Put(map, SpriteGroup.Monster, CampGroup.Evil, 3f, 5f);
            Put(map, SpriteGroup.Monster, CampGroup.Justice, 7f, 5f);
            NxSpriteObj robot = Put(map, SpriteGroup.RobotPlayer, CampGroup.Evil, 7.5f, 4f);
            List<NxSpriteObj> hit = null;
            CombinRangePerfrom perform = PerformFactory.CreateRange(1001, 1, (targets, info) => hit = targets);

            // The circle's centre is 2 ahead of (5, 5) facing +x, which is (7, 5). "near" at (7.5,
            // 6) and the robot at (7.5, 4) are both about 1.12 from it, inside radius 3. The
            // monster at (3, 5) is 4 away, and the one at (7, 5) shares the player's camp.
            perform.OnStart(player);
            // Time so far reaches only 0.1 s, short of the 0.2 s delay, so nothing is hit yet.
            perform.OnProcess(player, 0f, 0.1f, 0.1f);
            Assert.Null(hit);
            perform.OnProcess(player, 0.1f, 0.2f, 0.1f);
            Assert.Equal(new[] { near, robot }, hit);
        }

        [Fact]
        public void PlayerCastsSpendChargesAndSendTheNearTargetUntilARechargeReturnsOne()
        {
            if (World.Isolated(GetType())) return;
            SkillPhasePerformConfigVo phase = new SkillPhasePerformConfigVo { fltKeepTime = 0.5f };
            SkillDataConfig config = new SkillDataConfig();
            config.dicSkill[2001] = new SkillPerformConfigVo { fltCD = 2f, btCacheCount = 2, btSkillActionType = 1 };
            config.dicSkill[2001].listPhaseSkill.Add(phase);
            config.dicInfo[2001] = new SkillInfoConfigVo();
            SkillDataManager.Instance.InitConfigs(config);
            FightingProxy fight = new FightingProxy();
            Facade.Instance.RemoveProxy("Fight");
            Facade.Instance.RegisterProxy(fight);
            SettingProxy setting = new SettingProxy();
            Facade.Instance.RemoveProxy("Setting");
            Facade.Instance.RegisterProxy(setting);
            // The sound-effect setting is switched on in the freshly registered setting proxy
            // before any cast.
            setting.data.Set<bool>(SettingNxDataDef.SoundEffect, true);
            List<object[]> sent = new List<object[]>();
            fight.RegRequest("Send20000", args => { sent.Add(args.m_args); return null; });

            NxMapObj map = MovementTests.FlatMap(20);
            NxSpriteObj player = new NxSpriteObj(NxObjIDGenerator.nextId);
            player.Create(new SpriteObjectVO(SpriteGroup.SelfPlayer, CampGroup.Justice, new NxData("caster")));
            player.AddObjLogic(new SpriteAppearLogic());
            player.AddObjLogic(new SpriteViewLogic());
            player.AddObjLogic(new SpriteSkillArmLogic());
            player.AddDriver(new SpritePlayerTargetDriver());
            player.AddDriver(new SpritePlayerSkillArmDriver());
            map.AddSpiritObj(player, new Vector2(5f, 5f), new Vector2(1f, 0f));
            NxSpriteObj target = Put(map, SpriteGroup.Monster, CampGroup.Evil, 8f, 5f);
            // The target is locked directly on the driver, so the cast sends this monster's
            // position.
            player.driver<SpritePlayerTargetDriver>(DriverGroup.PlayerTarget).objTarget = target;
            SpritePlayerSkillArmDriver arm = player.driver<SpritePlayerSkillArmDriver>(DriverGroup.SkillArm);
            arm.AddSkillInfo(2001, 1);

            // Each cast is followed by six 0.1 s steps, which outlast the 0.5 s phase. The third
            // cast still sends nothing, because both charges are spent and the 2 s cooldown has
            // not passed.
            for (int cast = 0; cast < 3; cast++)
            {
                arm.ReleaseSkill(2001);
                // The time argument restarts at 0 for every loop, while the 0.1 s step is the same
                // each time.
                for (int i = 0; i < 6; i++) player.Process(i * 0.1f, 0.1f);
            }
            Assert.Equal(2, sent.Count);
            Assert.Equal(8f, (float)sent[0][4]);
            // These ten further steps bring the total stepped time to 2.8 s, past the 2 s
            // cooldown, so the next release sends a third request.
            for (int i = 0; i < 10; i++) player.Process(i * 0.1f, 0.1f);
            arm.ReleaseSkill(2001);
            Assert.Equal(3, sent.Count);
            // Removing the proxy keeps this test's fight proxy and its handler out of later tests
            // that share the facade.
            Facade.Instance.RemoveProxy("Fight");
        }

        [Fact]
        public void OffsizeActionPushesTheCasterAlongOrAgainstItsHeading()
        {
            if (World.Isolated(GetType())) return;
            SkillDataConfig config = new SkillDataConfig();
            foreach (int id in new[] { 3001, 3002 })
            {
                SkillPerformActionData offsize = new SkillPerformActionData { strType = PerFormActionType.Offsize };
                // The second value is ±3, the distance expected along the heading, in a phase that
                // lasts 1 s.
                offsize.listFltData.AddRange(new[] { 0f, id == 3001 ? 3f : -3f, 0.5f });
                SkillPhasePerformConfigVo phase = new SkillPhasePerformConfigVo { fltKeepTime = 1f };
                phase.listAction.Add(offsize);
                config.dicSkill[id] = new SkillPerformConfigVo();
                config.dicSkill[id].listPhaseSkill.Add(phase);
            }
            SkillDataManager.Instance.InitConfigs(config);
            NxMapObj map = MovementTests.FlatMap(20);

            foreach (int id in new[] { 3001, 3002 })
            {
                NxSpriteObj caster = new NxSpriteObj(NxObjIDGenerator.nextId);
                caster.Create(new SpriteObjectVO(SpriteGroup.Monster, CampGroup.Evil, new NxData("c" + id)));
                caster.AddObjLogic(new SpriteMoveLogic(4f));
                map.AddSpiritObj(caster, new Vector2(10f, 10f), new Vector2(1f, 0f));
                PerformFactory.CreateActorPhase(id, 1).OnStart(caster);
                // Ten 0.1 s steps run the whole 1 s phase.
                for (int i = 0; i < 10; i++) caster.Process(i * 0.1f, 0.1f);
                // The caster starts at x 10 facing +x and should end at 13 for +3 or 7 for -3. A
                // precision of 0 compares the values after rounding to whole numbers.
                Assert.Equal(id == 3001 ? 13f : 7f, caster.position.x, 0);
            }
        }
    }
}
