using System.Collections.Generic;
using Game.Brivotra;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class CombatTests
    {
        internal static NxSpriteObj Put(NxMapObj map, int group, int camp, float x, float y)
        {
            NxSpriteObj sprite = new NxSpriteObj(NxObjIDGenerator.nextId);
            sprite.Create(new SpriteObjectVO(group, camp, new NxData("s" + sprite.UID)));
            map.AddSpiritObj(sprite, new Vector2(x, y), new Vector2(1f, 0f));
            return sprite;
        }

        [Fact]
        public void TimedCircleRangeHitsEnemiesInFrontOnceItsTimeComes()
        {
            SkillPerformRangeData range = new SkillPerformRangeData { strType = PerformRangeType.TimeType, strRangeType = PerformRangeFilterType.CircleType };
            range.listRegionData.Add(3f);
            range.listRangeData.AddRange(new[] { 0.2f, 2f, 0f });
            SkillPhasePerformConfigVo phase = new SkillPhasePerformConfigVo();
            phase.listRange.Add(range);
            SkillDataConfig config = new SkillDataConfig();
            config.dicSkill[1001] = new SkillPerformConfigVo();
            config.dicSkill[1001].listPhaseSkill.Add(phase);
            SkillDataManager.Instance.InitConfigs(config);

            NxMapObj map = MovementTests.FlatMap(20);
            NxSpriteObj player = Put(map, SpriteGroup.SelfPlayer, CampGroup.Justice, 5f, 5f);
            NxSpriteObj near = Put(map, SpriteGroup.Monster, CampGroup.Evil, 7.5f, 6f);
            Put(map, SpriteGroup.Monster, CampGroup.Evil, 3f, 5f);
            Put(map, SpriteGroup.Monster, CampGroup.Justice, 7f, 5f);
            List<NxSpriteObj> hit = null;
            CombinRangePerfrom perform = PerformFactory.CreateRange(1001, 1, (targets, info) => hit = targets);

            perform.OnStart(player);
            perform.OnProcess(player, 0f, 0.1f, 0.1f);
            Assert.Null(hit);
            perform.OnProcess(player, 0.1f, 0.2f, 0.1f);
            Assert.Equal(new[] { near }, hit);
        }
    }
}
