/*
 * Checks sprite movement on flat test maps: walking at a set speed, moves reported by the server,
 * sliding along a barrier and gravity. FlatMap builds a square map whose cells are all walkable,
 * at height 0 and unblocked, and other test classes reuse it. Sprites move either through
 * NxObjectManager.UpdateAll or by calling Process directly, with frame i at time i × 0.1 s.
 */
using Game.Brivotra;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class MovementTests
    {
        internal static NxMapObj FlatMap(int size)
        {
            // cellSize is static, so it holds for every map made after this call: one cell per map
            // unit.
            TerrainData.cellSize = 1f;
            TerrainData data = new TerrainData { intXCount = size, intYCount = size, standardMultiple = 1f };
            data.m_mapTerrainValid = new bool[size * size];
            for (int i = 0; i < size * size; i++) data.m_mapTerrainValid[i] = true;
            data.m_terrainListHeight = new float[size * size];
            data.m_specialPointHeight = new System.Collections.Generic.Dictionary<int, float[]>();
            data.m_terrainBlock = new int[size * size];
            // The key depends only on size, so two maps of the same size share it.
            data.strKey = "flat" + size;
            NxMapObj map = new NxMapObj(NxObjIDGenerator.nextId);
            map.Create(new MapObjectVO(data.strKey, data, new NxData("map")));
            return map;
        }

        [Fact]
        public void StickWalkMovesTheSpriteAtItsSpeedEachFrame()
        {
            if (World.Isolated(GetType())) return;
            NxMapObj map = FlatMap(20);
            // Clearing the manager before and after means UpdateAll drives only this monster.
            NxObjectManager.Instance.RemoveAllNxObject();
            NxSpriteObj monster = (NxSpriteObj)NxObjectManager.Instance.AddNxObject(new SpriteObjectVO(SpriteGroup.Monster, 0, new NxData("walker")));
            monster.AddObjLogic(new SpriteMoveLogic(4f));
            map.AddSpiritObj(monster, new Vector2(2f, 5f), new Vector2(0f, 1f));

            new LuaSpriteObj(monster).DoAction(LuaSpriteAction.WalkPos, new Vector2(1f, 0f), true);
            for (int i = 0; i < 5; i++) NxObjectManager.Instance.UpdateAll(i * 0.1f, 0.1f);

            // At speed 4, five frames are expected to give four 0.1 s steps: x goes from 2 to 2 +
            // 1.6 = 3.6.
            Assert.Equal(2f + 4f * 0.4f, monster.position.x, 3);
            Assert.Equal(5f, monster.position.y, 3);
            // The header turns from its starting (0, 1) to the walk direction.
            Assert.Equal(new Vector2(1f, 0f), monster.header);
            NxObjectManager.Instance.RemoveAllNxObject();
        }

        [Fact]
        public void ServerMovesWalkSmallStepsTeleportLongJumpsAndIgnoreJitter()
        {
            if (World.Isolated(GetType())) return;
            NxMapObj map = FlatMap(40);
            NxSpriteObj other = new NxSpriteObj(NxObjIDGenerator.nextId);
            other.Create(new SpriteObjectVO(SpriteGroup.Player, CampGroup.Justice, new NxData("remote")));
            other.AddObjLogic(new SpriteMoveLogic(5f));
            other.AddDriver(new SpriteServerMoveDriver());
            map.AddSpiritObj(other, new Vector2(5f, 5f), new Vector2(1f, 0f));

            // A 0.05 move is expected to leave the sprite where it stands.
            other.Request(DriverGroup.Move, DriverMove.Move, new Vector2(5f, 5f), new Vector2(5.05f, 5f));
            for (int i = 0; i < 3; i++) other.Process(i * 0.1f, 0.1f);
            Assert.Equal(new Vector2(5f, 5f), other.position);

            other.Request(DriverGroup.Move, DriverMove.Move, new Vector2(5f, 5f), new Vector2(7f, 5f));
            for (int i = 0; i < 3; i++) other.Process(i * 0.1f, 0.1f);
            // A 2-unit move is walked: at speed 5, three frames reach at most 5 + 1.5 = 6.5, which
            // is short of 7.
            Assert.True(other.position.x > 5.4f && other.position.x < 7f);

            other.Request(DriverGroup.Move, DriverMove.Move, new Vector2(7f, 5f), new Vector2(20f, 30f));
            // A jump of about 28 units lands at once, with no Process call in between.
            Assert.Equal(new Vector2(20f, 30f), other.position);
        }

        [Fact]
        public void WalkIntoABarrierCellSlidesAlongIt()
        {
            if (World.Isolated(GetType())) return;
            NxMapObj map = FlatMap(12);
            map.mapVo = new MapConfigVo();
            System.Collections.Generic.List<MapGridConfigVo> wall = new System.Collections.Generic.List<MapGridConfigVo>();
            // Type 2 cells fill column x = 5 from row 0 to row 10, leaving row 11 of the 12-cell
            // map open.
            for (uint y = 0; y < 11; y++) wall.Add(new MapGridConfigVo { type = 2, index = new SerializeUInt2 { x = 5, y = y } });
            map.mapVo.specialGridDic["wall"] = wall;
            // The cells are built from specialGridDic before the barrier logic starts.
            SceneMapConstruct.MapCellInit(map);
            map.AddObjLogic(new TerrianBarrierLogic());
            map.StartLogic();
            NxSpriteObj walker = new NxSpriteObj(NxObjIDGenerator.nextId);
            walker.Create(new SpriteObjectVO(SpriteGroup.Monster, CampGroup.Evil, new NxData("slider")));
            walker.AddObjLogic(new SpriteMoveLogic(2f));
            map.AddSpiritObj(walker, new Vector2(4.5f, 2.5f), new Vector2(1f, 0f));

            // Moving diagonally at speed 2 from (4.5, 2.5), ten frames would carry the walker past
            // x = 5 if nothing stopped it. The asserts expect it to stay left of the wall while
            // still climbing above y 3.5.
            new LuaSpriteObj(walker).DoAction(LuaSpriteAction.WalkPos, new Vector2(1f, 1f).normalized, true);
            for (int i = 0; i < 10; i++) walker.Process(i * 0.1f, 0.1f);

            Assert.True(walker.position.x < 5f);
            Assert.True(walker.position.y > 3.5f);
        }

        [Fact]
        public void GravityDropsASpriteToTheGroundAndKeepsItThere()
        {
            if (World.Isolated(GetType())) return;
            NxMapObj map = FlatMap(10);
            NxSpriteObj sprite = new NxSpriteObj(NxObjIDGenerator.nextId);
            sprite.Create(new SpriteObjectVO(SpriteGroup.Monster, CampGroup.Evil, new NxData("falling")));
            sprite.AddObjLogic(new SpriteGravtiyLogic(false, new RectRegion(1f, 1f)));
            // The sprite starts at height 3.
            map.AddSpiritObj(sprite, new Vector2(4f, 4f), new Vector2(1f, 0f), 3f);

            sprite.Process(0f, 0.1f);
            sprite.Process(0.1f, 0.1f);
            // Two 0.1 s frames drop the sprite, but by less than a full unit.
            Assert.True(sprite.height > 2f && sprite.height < 3f);
            for (int i = 2; i < 20; i++) sprite.Process(i * 0.1f, 0.1f);
            // After twenty frames it rests exactly at 0.
            Assert.Equal(0f, sprite.height);
        }
    }
}
