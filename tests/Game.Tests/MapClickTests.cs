using System.Collections.Generic;
using Game.Brivotra;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class MapClickTests
    {
        [Fact]
        public void TapOnTheGroundSendsThePlayerToTheTappedPoint()
        {
            if (World.Isolated(GetType())) return;
            TerrainData.cellSize = 1f;
            TerrainData data = new TerrainData { intXCount = 5, intYCount = 5, standardMultiple = 1f };
            data.m_mapTerrainValid = new bool[25];
            for (int i = 0; i < 25; i++) data.m_mapTerrainValid[i] = true;
            data.m_terrainListHeight = new float[25];
            for (int i = 0; i < 25; i++) data.m_terrainListHeight[i] = 0.5f * (i % 5);
            data.m_specialPointHeight = new Dictionary<int, float[]>();
            data.m_terrainBlock = new int[25];
            NxMapObj map = new NxMapObj(1);
            map.terrain = new TerrainCache(data, map);

            NxSpriteObj player = SceneManager.Instance.player;
            player.Create(new SpriteObjectVO((int)SpriteGroup.SelfPlayer, 0, new NxData("player")));
            player.AddObjLogic(new PlayerRobotLogic());
            player.AddObjLogic(new SpriteMoveLogic());
            player.AddObjLogic(new SpriteAppearLogic());
            player.mapObj = map;

            GameObject camera = new GameObject("Main Camera");
            camera.tag = "MainCamera";
            camera.AddComponent<Camera>();
            camera.transform.position = new Vector3(1f, 6f, -3f);
            camera.transform.rotation = Quaternion.LookRotation(new Vector3(1.3f, -6f, 5f));

            Vector3 ground = data.PositionToView(new Vector2(2.3f, 1.6f));
            Vector3 screen = Camera.main.WorldToScreenPoint(ground);
            SpriteMapClickLogic click = new SpriteMapClickLogic();
            click.OnPress(0, screen, true);
            click.OnPress(0, screen, false);

            Vector2 target = player.logic<SpriteMoveLogic>(LogicGroup.Move).m_Active.posTarget;
            Assert.Equal(2.3f, target.x, 3);
            Assert.Equal(1.6f, target.y, 3);

            // Only blocks with valid neighbours are picked (x, y below 3 here): a tap beyond them does nothing.
            screen = Camera.main.WorldToScreenPoint(new Vector3(2.3f, 1.15f, 3.5f));
            click.OnPress(0, screen, true);
            click.OnPress(0, screen, false);
            Assert.Equal(target, player.logic<SpriteMoveLogic>(LogicGroup.Move).m_Active.posTarget);
            Object.Destroy(camera);
        }
    }
}
