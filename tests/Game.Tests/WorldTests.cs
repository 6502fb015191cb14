/*
 * Checks the life of game objects: sprites joining and leaving a map through the object manager,
 * and the timers a sprite keeps. Adding and removing sprites are queued and only take effect on
 * UpdateAll. Timers are driven by Process and run on the sprite's speed-scaled clock.
 */
using System.Collections.Generic;
using Game.Brivotra;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class WorldTests
    {
        [Fact]
        public void SpritesJoinAndLeaveTheMapThroughTheObjectManagerQueues()
        {
            if (World.Isolated(GetType())) return;
            // The manager is cleared at both ends, so objects from one test do not reach the next.
            NxObjectManager.Instance.RemoveAllNxObject();
            TerrainData data = MovementTests.FlatMap(10).terrain.data;
            NxMapObj map = (NxMapObj)NxObjectManager.Instance.AddNxObject(new MapObjectVO("world", data, SceneManager.Instance.mapNxData));
            HallScene scene = new HallScene();
            NxData monsterData = new NxData("monster1");
            monsterData.Set<int>("intConfigId", 3001);
            ScenceSpriteConstruct construct = new ScenceSpriteConstruct(new SpriteConstructSceneData(new Vector2(3f, 3f), new Vector2(1f, 0f), 0, monsterData, map));
            construct.strGroupTag = SpriteGroup.Monster;
            NxSpriteObj monster = scene.AddSprite(construct);
            map.AddSpiritObj(monster, new Vector2(3f, 3f), new Vector2(1f, 0f));
            // The queued adds are applied here, and only after that can the sprite be found by
            // name and through the map.
            NxObjectManager.Instance.UpdateAll(0f, 0.1f);

            Assert.Same(monster, SceneManager.Instance.GetSpriteObj("monster1"));
            // The camp is not set on the construct. Evil is expected to follow from the Monster
            // group.
            Assert.Equal(CampGroup.Evil, monster.strGroupCamp);
            Assert.Contains(monster, map.GetSpiritObj(SpriteGroup.Monster));
            // The monster is found both by group and by config id 3001 through the monster filter.
            Assert.Contains(monster, map.GetSpiritObj(3001, FilterName.MonSpriteFilter));

            // Removal is only queued: the sprite stays valid until the next UpdateAll.
            scene.RemoveSprite(monster);
            Assert.True(monster.valid);
            NxObjectManager.Instance.UpdateAll(0.1f, 0.1f);

            Assert.False(monster.valid);
            Assert.Null(monster.mapObj);
            Assert.Empty(map.GetSpiritObj(SpriteGroup.Monster));
            NxObjectManager.Instance.RemoveAllNxObject();
        }

        [Fact]
        public void ObjectTimersRunOnTheSpeedScaledClockAndCountedOnesStop()
        {
            if (World.Isolated(GetType())) return;
            NxSpriteObj sprite = new NxSpriteObj(NxObjIDGenerator.nextId);
            sprite.Create(new SpriteObjectVO(SpriteGroup.Npc, CampGroup.Neutral, new NxData("timed")));
            // At half speed, twelve 0.5 s steps give six seconds of calls but only three seconds
            // on the sprite's clock.
            sprite.speed = 0.5f;
            List<string> fired = new List<string>();
            cbOnObjTimer note = (obj, tag, left) => fired.Add(tag + left);
            Assert.True(sprite.SetTimer("twice", note, 1f, 2));
            Assert.True(sprite.SetTimer("always", note, 2f, 0));
            // A second timer with a name already in use is refused, and the first one is kept.
            Assert.False(sprite.SetTimer("twice", note, 5f));

            for (int i = 0; i < 12; i++) sprite.Process(i * 0.5f, 0.5f);

            // On three scaled seconds, "twice" fires at 1 and 2 with 1 and 0 left, and "always"
            // fires at 2; unscaled, "always" would fire more than once. A count of 0 keeps
            // "always" running after it fires, while "twice" is gone.
            Assert.Equal(new[] { "twice1", "twice0", "always0" }, fired);
            Assert.False(sprite.IsHaveTimer("twice"));
            Assert.True(sprite.IsHaveTimer("always"));
        }
    }
}
