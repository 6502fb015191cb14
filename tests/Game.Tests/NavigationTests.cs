using System.Collections.Generic;
using Game.Brivotra;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class NavigationTests
    {
        [Fact]
        public void PathOnTheMapGoesRoundABarrierWall()
        {
            if (World.Isolated(GetType())) return;
            TerrainData.cellSize = 1f;
            TerrainData data = new TerrainData { intXCount = 6, intYCount = 6, standardMultiple = 1f };
            data.m_mapTerrainValid = new bool[36];
            for (int i = 0; i < 36; i++) data.m_mapTerrainValid[i] = true;
            NxMapObj map = new NxMapObj(1);
            map.terrain = new TerrainCache(data, map);
            map.mapVo = new MapConfigVo();
            List<MapGridConfigVo> wall = new List<MapGridConfigVo>();
            for (int y = 0; y < 4; y++)
                wall.Add(new MapGridConfigVo { type = 2, index = new SerializeUInt2 { x = 2, y = (uint)y } });
            map.mapVo.specialGridDic["wall"] = wall;
            SceneMapConstruct.MapCellInit(map);

            List<Vector2> path = map.GetMapNavi(new Vector2(0.5f, 0.5f), new Vector2(4.2f, 0.7f)).nodeList;

            Assert.Equal(new Vector2(0.5f, 0.5f), path[0]);
            Assert.Equal(new Vector2(4.5f, 0.5f), path[path.Count - 1]);
            Assert.Contains(path, p => p.y > 4f);
        }

        [Fact]
        public void ScenePathListsThePortalsBlockByBlockAndNothingForUnreachableScenes()
        {
            if (World.Isolated(GetType())) return;
            SceneInfoConfig config = new SceneInfoConfig();
            int[][] portals = { new[] { 101, 1, 2, 201 }, new[] { 201, 2, 1, 101 }, new[] { 202, 2, 3, 301 }, new[] { 301, 3, 2, 202 } };
            foreach (int[] p in portals)
            {
                int from = SceneBlockNodeConfig.CombinBlockKey(p[1], 1), to = SceneBlockNodeConfig.CombinBlockKey(p[2], 1);
                config.dicNodeLink[p[0]] = new SceneNaviNodeConfig { intNaviKey = p[0], intNextNaviKey = p[3], intBlockKey = from, intNextBlockKey = to };
                if (!config.dicBlockLink.ContainsKey(from)) config.dicBlockLink[from] = new SceneBlockNodeConfig { intBlockKey = from };
                config.dicBlockLink[from].listNaviKeys.Add(p[0]);
                config.dicBlockLink[from].listNextBlockKeys.Add(to);
            }
            config.dicBlockLink[SceneBlockNodeConfig.CombinBlockKey(4, 1)] = new SceneBlockNodeConfig { intBlockKey = SceneBlockNodeConfig.CombinBlockKey(4, 1) };
            SceneNaviManager navi = new SceneNaviManager();
            navi.BuildScenePath(config);

            Assert.Equal(new[] { 201, 301 }, navi.FindScenePath(1, 3));
            Assert.Equal(new[] { 202, 101 }, navi.FindScenePath(3, 1));
            Assert.Empty(navi.FindScenePath(1, 4));
            Assert.Empty(navi.FindScenePath(2, 2, 1, 0));
        }
    }
}
