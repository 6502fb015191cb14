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
    }
}
