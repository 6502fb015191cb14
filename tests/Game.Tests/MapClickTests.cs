/*
 * Checks SpriteMapClickLogic. A press and release on the screen becomes a map point for the player
 * to walk to, and a tap close to another sprite selects it instead. Screen points come from
 * Camera.main.WorldToScreenPoint through a camera placed by World.MainCamera, so the logic has to
 * cast back through that camera onto the terrain. The first test builds a small sloped terrain by
 * hand, and the second uses MovementTests.FlatMap.
 */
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
            // A 5 by 5 grid of 1-unit cells, every one of them walkable.
            TerrainData data = new TerrainData { intXCount = 5, intYCount = 5, standardMultiple = 1f };
            data.m_mapTerrainValid = new bool[25];
            for (int i = 0; i < 25; i++) data.m_mapTerrainValid[i] = true;
            data.m_terrainListHeight = new float[25];
            // Height is 0.5 × (i % 5), giving 0, 0.5, 1, 1.5 and 2 along each row of the arrays,
            // so the ground slopes and a screen ray has to meet it at the right height.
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
            // Only mapObj is set; the player is not placed on the map with AddSpiritObj.
            player.mapObj = map;

            GameObject camera = World.MainCamera();
            camera.transform.position = new Vector3(1f, 6f, -3f);
            // An oblique downward view, so the screen position alone does not fix the ground
            // point.
            camera.transform.rotation = Quaternion.LookRotation(new Vector3(1.3f, -6f, 5f));

            // PositionToView lifts the map point (2.3, 1.6) onto the terrain surface, and the tap
            // lands on that point's screen position.
            Vector3 ground = data.PositionToView(new Vector2(2.3f, 1.6f));
            Vector3 screen = Camera.main.WorldToScreenPoint(ground);
            SpriteMapClickLogic click = new SpriteMapClickLogic();
            click.OnPress(0, screen, true);
            // A press and then a release at the same screen point count as one tap.
            click.OnPress(0, screen, false);

            Vector2 target = player.logic<SpriteMoveLogic>(LogicGroup.Move).m_Active.posTarget;
            Assert.Equal(2.3f, target.x, 3);
            // The move target matches the tapped map point to three places.
            Assert.Equal(1.6f, target.y, 3);

            // Only blocks with valid neighbours are picked (x, y below 3 here): a tap beyond them does nothing.
            screen = Camera.main.WorldToScreenPoint(new Vector3(2.3f, 1.15f, 3.5f));
            click.OnPress(0, screen, true);
            click.OnPress(0, screen, false);
            Assert.Equal(target, player.logic<SpriteMoveLogic>(LogicGroup.Move).m_Active.posTarget);
            Object.Destroy(camera);
        }
        // The hit box is 45x75 UI units around the sprite, in pixels scaled by the screen's fit of 1280x720.
        [Fact]
        public void TapWithinASpritesScreenScaledBoxSelectsItInsteadOfWalking()
        {
            if (World.Isolated(GetType())) return;
            // The scale is 1.5 (1920 / 1280 = 1080 / 720). The taps 60 and 75 pixels to the right
            // of the npc's foot are expected to fall inside and outside its box.
            Screen.SetResolution(1920, 1080, true);
            NxMapObj map = MovementTests.FlatMap(20);
            SpriteMapClickLogic click = new SpriteMapClickLogic();
            // The click logic sits on the map, and the map has to be started for it to run.
            map.AddObjLogic(click);
            map.StartLogic();
            NxSpriteObj player = SceneManager.Instance.player;
            player.Create(new SpriteObjectVO(SpriteGroup.SelfPlayer, 0, new NxData("player")));
            player.AddObjLogic(new SpriteAppearLogic());
            player.AddObjLogic(new SpriteMoveLogic());
            player.AddObjLogic(new PlayerTargetLogic());
            player.AddObjLogic(new PlayerRobotLogic());
            map.AddSpiritObj(player, new Vector2(5f, 5f), new Vector2(1f, 0f));
            NxSpriteObj npc = new NxSpriteObj(NxObjIDGenerator.nextId);
            npc.Create(new SpriteObjectVO(SpriteGroup.Monster, 0, new NxData("npc")));
            npc.AddObjLogic(new SpriteAppearLogic());
            npc.AddObjLogic(new SpriteViewLogic());
            npc.AddDriver(new SpriteBoundsDriver());
            map.AddSpiritObj(npc, new Vector2(8f, 8f), new Vector2(1f, 0f));
            GameObject camera = World.MainCamera();
            camera.transform.position = new Vector3(8f, 10f, 2f);
            camera.transform.rotation = Quaternion.LookRotation(new Vector3(0f, -10f, 6f));
            Vector3 at = Camera.main.WorldToScreenPoint(new Vector3(8f, 0f, 8f));
            // The target before any tap; if it stays unchanged, no walk was ordered.
            Vector2 target = player.logic<SpriteMoveLogic>(LogicGroup.Move).m_Active.posTarget;
            bool bubble = false;
            System.Action<float> tap = (dx) =>
            {
                Vector3 pos = at + new Vector3(dx, 0f, 0f);
                // IsIntercept is asked first, as input routing would do, before the press and
                // release.
                click.IsIntercept(0, pos, ref bubble);
                click.OnPress(0, pos, true);
                click.OnPress(0, pos, false);
            };

            tap(60f);
            // At 60 pixels off, the npc is picked and the player does not walk.
            Assert.Equal(target, player.logic<SpriteMoveLogic>(LogicGroup.Move).m_Active.posTarget);
            tap(75f);
            // At 75 pixels off, the tap falls outside the box and becomes a walk.
            Assert.NotEqual(target, player.logic<SpriteMoveLogic>(LogicGroup.Move).m_Active.posTarget);
            Object.Destroy(camera);
        }
    }
}
