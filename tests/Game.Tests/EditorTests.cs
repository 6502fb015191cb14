/*
 * Three editor tests. Map builds a GameMap under the scene object whose height source is a
 * two-triangle 2 x 2 mesh. The first exports a sloped map from a temp working directory and reads
 * back 7.bytes to check sampled heights and a blocked polygon. The second moves the map away from
 * the origin and checks that CheckGameObjPos judges objects by the map's own position. The third
 * builds a drama with two segments, assigns unique ids, and checks the XML that Drama.MakeXML
 * writes.
 */
using System.IO;
using System.Xml;
using DramaEditor;
using SceneEditor;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class EditorTests
    {
        // A map of the scene whose height object is a 2 x 2 mesh, its far edge (z 2) at height rise.
        static GameMap Map(GameObject sceneObj, float rise)
        {
            GameMap.CreateGameMap(sceneObj);
            GameMap map = sceneObj.GetComponentInChildren<GameMap>();
            // No extra height objects are given, so heightData is the only mesh.
            map.extraHeightData = new GameObject[0];
            map.heightData = new GameObject("Ground");
            // Vertices 0 and 1 lie on the near edge at z 0 and vertices 2 and 3 on the far edge at
            // z 2; triangles 0-2-1 and 1-2-3 cover the whole square.
            map.heightData.AddComponent<MeshFilter>().sharedMesh = new Mesh
            {
                vertices = new[] { new Vector3(0, 0, 0), new Vector3(2, 0, 0), new Vector3(0, rise, 2), new Vector3(2, rise, 2) },
                triangles = new[] { 0, 2, 1, 1, 2, 3 }
            };
            return map;
        }

        [Fact]
        public void SceneExportWritesTheSampledHeightsAndBlockedCells()
        {
            if (World.Isolated(GetType())) return;
            string dir = Directory.CreateTempSubdirectory().FullName;
            Directory.CreateDirectory(Path.Combine(dir, "Assets/Resources/Config/sceneData"));
            string cwd = Directory.GetCurrentDirectory();
            // The export output is read back by a relative path, so the working directory moves to
            // the temp folder and is restored once the file has been read.
            Directory.SetCurrentDirectory(dir);
            GameScene.CreateGameScene();
            GameObject sceneObj = GameObject.Find("GameScene");
            // A 2 x 2 slope rising half a unit per unit of z.
            GameMap map = Map(sceneObj, 1);
            // The height data id names the output file, 7.bytes.
            map.heightDataId = "7";
            GameObject blockObj = new GameObject("Rock");
            blockObj.transform.parent = map.transform;
            MapElement rock = blockObj.AddComponent<MapElement>();
            rock.elementType = MapElementType.Polygon;
            rock.type = MapGridType.block;
            rock.block = 3;
            // The block polygon covers x and z from 0.2 to 0.8 and marks its cells with the value
            // 3.
            foreach (Vector3 p in new[] { new Vector3(0.2f, 0, 0.2f), new Vector3(0.8f, 0, 0.2f), new Vector3(0.8f, 0, 0.8f), new Vector3(0.2f, 0, 0.8f) })
            {
                GameObject corner = new GameObject("p");
                corner.transform.parent = blockObj.transform;
                corner.transform.position = p;
            }

            sceneObj.GetComponent<GameScene>().ExportMapData();
            Game.Brivotra.TerrainVo vo = MapHeightGenerator.Deserialize<Game.Brivotra.TerrainVo>("Assets/Resources/Config/sceneData/7.bytes");
            Directory.SetCurrentDirectory(cwd);

            // With length 4 the grid is 4 by 4, and entry zi × 4 + xi holds the height at z = zi ×
            // 0.5; on this slope that is zi × 0.25, so 3 × 4 + 1 gives 0.75 and 1 × 4 + 3 gives
            // 0.25.
            Assert.Equal(4, vo.length);
            Assert.Equal(0.75f, vo.m_terrainListHeight[3 * 4 + 1], 4);
            Assert.Equal(0.25f, vo.m_terrainListHeight[1 * 4 + 3], 4);
            // The mesh covers the whole map, so every cell is valid.
            Assert.All(vo.m_mapTerrainValid, Assert.True);
            // The polygon from 0.2 to 0.8 overlaps the first two half-unit cells in each of the
            // first two rows, so those four cells get 3 and the rest get 0.
            Assert.Equal(new[] { 3, 3, 0, 0, 3, 3, 0, 0 }, vo.m_terrainBlock[..8]);
            Object.Destroy(sceneObj);
            Object.Destroy(map.heightData);
        }

        [Fact]
        public void ObjectsAreCheckedAgainstTheGridOfTheirMapAwayFromTheOrigin()
        {
            if (World.Isolated(GetType())) return;
            GameScene.CreateGameScene();
            GameObject sceneObj = GameObject.Find("GameScene");
            GameMap map = Map(sceneObj, 0);
            // The map moves to (10, 0, 5), so the monster at (11, 0, 6) and the npc at (10.5, 0,
            // 5.5) sit at local (1, 1) and (0.5, 0.5), inside its 2 x 2 area.
            map.transform.position = new Vector3(10, 0, 5);
            GameObject monster = new GameObject("Monster");
            monster.transform.parent = map.transform;
            monster.AddComponent<GameMonster>();
            monster.transform.position = new Vector3(11, 0, 6);
            GameObject npc = new GameObject("Npc");
            npc.transform.parent = map.transform;
            npc.AddComponent<GameNpc>();
            npc.transform.position = new Vector3(10.5f, 0, 5.5f);
            GameScene scene = sceneObj.GetComponent<GameScene>();
            scene.ExportMapData(false);

            // With both objects inside the map's area, measured from its position, CheckGameObjPos
            // returns false.
            Assert.False(scene.CheckGameObjPos());
            // At (11, 0, 4) the npc is at local z -1, off the map, and the check now returns true.
            npc.transform.position = new Vector3(11, 0, 4);
            Assert.True(scene.CheckGameObjPos());
            Object.Destroy(sceneObj);
            Object.Destroy(map.heightData);
        }

        [Fact]
        public void DramaExportNumbersItsPartsAndWritesEachAsXml()
        {
            if (World.Isolated(GetType())) return;
            GameDrama.CreateGameDrama();
            GameObject root = GameDramaManager.GetInstance().GetGameDrama();
            Drama.CreateDrama(root);
            GameObject drama = root.transform.GetChild(0).gameObject;
            DramaSegment.CreateDramaSegment(drama);
            DramaSegment.CreateDramaSegment(drama);
            // The second of the two segments is the one that is filled in and checked.
            GameObject segment = drama.transform.GetChild(1).gameObject;
            DramaSegCondition.CreateDramaSegCondition(segment);
            DramaSegExecution.CreateDramaSegExecution(segment);
            DramaSegTerminal.CreateDramaSegTerminal(segment);
            DramaSegCondition condition = segment.GetComponentInChildren<DramaSegCondition>();
            condition.type = DramaEditor.ConditionType.segment_end;
            condition.segment_id = 1;
            DramaSegExecution shake = segment.GetComponentInChildren<DramaSegExecution>();
            shake.type = SegExeType.camera_shake;
            shake.cameraShakeDirection = SegExeShakeDirect.right;
            DramaSegTerminal.CreateDramaSegTerminal(segment);
            // Two terminals exist on the segment; this sets id 2 on the first one found.
            segment.GetComponentInChildren<DramaSegTerminal>().id = 2;

            // Before ids are allocated, objects share ids, so the repeat check returns true;
            // AllcateGameObjUID gives each a unique one.
            Assert.True(GameDramaManager.GetInstance().CheckRepeatGameObjId());
            GameDramaManager.GetInstance().AllcateGameObjUID();
            Assert.False(GameDramaManager.GetInstance().CheckRepeatGameObjId());
            XmlElement xml = drama.GetComponent<Drama>().MakeXML(new XmlDocument());

            // The second segment is written with id 2.
            Assert.Equal("2", ((XmlElement)xml.ChildNodes[1]).GetAttribute("id"));
            Assert.Equal("<condition type=\"segment_end\"><segment_id>1</segment_id></condition>", xml.ChildNodes[1].ChildNodes[0].OuterXml);
            // The shake direction right is written as 6.
            Assert.Equal("6", xml.ChildNodes[1].ChildNodes[1].SelectSingleNode("direction").InnerText);
            // Both terminals are written, one element for each.
            Assert.Equal(2, xml.ChildNodes[1].SelectNodes("terminal").Count);
            Object.Destroy(root);
        }
    }
}
