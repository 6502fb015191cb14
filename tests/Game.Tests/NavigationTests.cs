/*
 * Checks navigation inside a scene, where a monster walks round a wall, and between scenes, where
 * SceneNaviManager chains portals through block links.
 */
using System.Collections.Generic;
using Game.Brivotra;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class NavigationTests
    {
        // The path ends at the middle of the target's cell. The main role stands within 10 of the monster's way:
        // PlayerQualityLogic pauses sprites farther off.
        [Fact]
        public void AMonsterSentFromLuaWalksTheMapPathRoundABarrierWallToItsTarget()
        {
            if (World.Isolated(GetType())) return;
            MapConfigVo map = new MapConfigVo();
            List<MapGridConfigVo> wall = new List<MapGridConfigVo>();
            // Type 2 cells form a wall at x = 8 from row 0 to row 14, so on the 20-cell map the
            // only way past is through rows 15 to 19.
            for (uint y = 0; y < 15; y++)
                wall.Add(new MapGridConfigVo { name = "wall", type = 2, index = new SerializeUInt2 { x = 8, y = y } });
            map.specialGridDic["wall"] = wall;
            SceneTests.Hall(20, map);
            SceneTests.Sprite(SpriteGroup.SelfPlayer, "me", 10.5f, 10.5f, CampGroup.Justice);
            LuaSpriteObj monster = SceneTests.Sprite(SpriteGroup.Monster, "mon", 3.5f, 5.5f, CampGroup.Evil);

            // The monster is passed to the script as its ... argument, and action 21 sends it to
            // (12.2, 3.7).
            SceneTests.Lua("local mon = ... mon:SetOption(0, 5) mon:DoAction(21, Vector2.New(12.2, 3.7))", monster);
            float top = 0f;
            // 240 frames of 1/30 s make eight seconds.
            for (int i = 0; i < 240; i++)
            {
                Engine.RunFrame(1f / 30f);
                top = Mathf.Max(top, monster.position.y);
            }

            Assert.Equal(new Vector2(12.5f, 3.5f), monster.position);
            // Arriving at (12.5, 3.5), the middle of cell (12, 3), with a peak above y 15 shows
            // the path went round the open end of the wall.
            Assert.True(top > 15f);
        }

        [Fact]
        public void ScenePathListsThePortalsBlockByBlockAndNothingForUnreachableScenes()
        {
            if (World.Isolated(GetType())) return;
            SceneInfoConfig config = new SceneInfoConfig();
            // Each row holds the portal key, its scene, the scene it leads to and the portal key
            // it arrives at. Portals 101 and 201 join scenes 1 and 2, and portals 202 and 301 join
            // scenes 2 and 3.
            int[][] portals = { new[] { 101, 1, 2, 201 }, new[] { 201, 2, 1, 101 }, new[] { 202, 2, 3, 301 }, new[] { 301, 3, 2, 202 } };
            foreach (int[] p in portals)
            {
                int from = SceneBlockNodeConfig.CombinBlockKey(p[1], 1), to = SceneBlockNodeConfig.CombinBlockKey(p[2], 1);
                config.dicNodeLink[p[0]] = new SceneNaviNodeConfig { intNaviKey = p[0], intNextNaviKey = p[3], intBlockKey = from, intNextBlockKey = to };
                if (!config.dicBlockLink.ContainsKey(from)) config.dicBlockLink[from] = new SceneBlockNodeConfig { intBlockKey = from };
                config.dicBlockLink[from].listNaviKeys.Add(p[0]);
                config.dicBlockLink[from].listNextBlockKeys.Add(to);
            }
            // Scene 4 has a block but no links.
            config.dicBlockLink[SceneBlockNodeConfig.CombinBlockKey(4, 1)] = new SceneBlockNodeConfig { intBlockKey = SceneBlockNodeConfig.CombinBlockKey(4, 1) };
            SceneNaviManager navi = new SceneNaviManager();
            navi.BuildScenePath(config);

            // Each hop yields the portal it arrives at: 101 lands on 201, then 202 lands on 301.
            Assert.Equal(new[] { 201, 301 }, navi.FindScenePath(1, 3));
            Assert.Equal(new[] { 202, 101 }, navi.FindScenePath(3, 1));
            Assert.Empty(navi.FindScenePath(1, 4));
            // A trip to the same scene also yields an empty list.
            Assert.Empty(navi.FindScenePath(2, 2, 1, 0));
        }
    }
}
