/*
 * Builds, for one map, the set of grid cells covered by scene-editor shapes, and exports most of
 * them to XML. GenerateMapSpecialGrid gathers the MapElement components under the map and moves
 * line endpoints and polygon vertices into map-local x/z coordinates. It then tests every cell
 * against each shape, using edge crossing for lines and corner inclusion for polygons, and
 * separately tests each extra height mesh. All passes append MapGrid entries to the shared
 * specialGridDic, keyed by element GameObject name or by a generated MeshBlock name. GetBlock
 * reads back only the mesh-derived lists (type 101), and MakeXml writes all the other lists.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;

namespace SceneEditor
{
    public class MapSpecialGrid
    {
        /// <summary>
        /// Maps a source name to the cells it covers, with one list per name. Two elements that
        /// share a GameObject name therefore merge into one list, and MakeXml and GetBlock judge
        /// the whole list by its first entry's type and block.
        /// </summary>
        public Dictionary<string, List<MapGrid>> specialGridDic = new Dictionary<string, List<MapGrid>>();

        public MapSpecialGrid()
        {
        }

        public static void DrawSpecialGrid(GameMap map)
        {
            
        }

        /// <summary>
        /// Returns a fresh instance each call, so nothing from an earlier run is kept. Cell corners
        /// start at the origin, so element points are shifted by the map's world x and z before any
        /// test.
        /// </summary>
        public static MapSpecialGrid GenerateMapSpecialGrid(GameMap map)
        {
            MapSpecialGrid mapSpecialGrid = new MapSpecialGrid();
            // Gathers the MapElement components on the map itself and on all descendants; by
            // default, inactive ones are left out.
            MapElement[] mapElementList = map.gameObject.GetComponentsInChildren<MapElement>();
            Vector3 mapPosW = map.gameObject.transform.position;
            // World z goes into the vector's y, so mapPos.y below is the map's z offset, and
            // height is dropped.
            Vector2 mapPos = new Vector2(mapPosW.x, mapPosW.z);
            for (int i = 0; i < mapElementList.Length; i++)
            {
                MapElement element = mapElementList[i];
                if (element.elementType == MapElementType.Line)
                {
                    Transform objTrans = element.gameObject.transform;
                    // A Line element needs children named start and end, because their world
                    // positions give the segment.
                    Vector3 startPosW = objTrans.Find("start").position;
                    Vector3 endPosW = objTrans.Find("end").position;
                    // Example: with the map at world (100, 0, 50) and start at (103, 2, 57), the
                    // local point is (3, 7).
                    Vector2 startPos = new Vector2(startPosW.x - mapPos.x, startPosW.z - mapPos.y);
                    Vector2 endPos = new Vector2(endPosW.x - mapPos.x, endPosW.z - mapPos.y);
                    Segment2D segment = new Segment2D(startPos, endPos);
                    SegmentIntersectGrid(map, segment, mapSpecialGrid, element);
                }
                if (element.elementType == MapElementType.Polygon)
                {
                    List<Vector3> pointList = new List<Vector3>();
                    Transform objTrans = element.gameObject.transform;
                    Vector3 pointPosW = Vector3.zero;
                    // Every direct child counts as a polygon vertex, in child order. Its x and z
                    // are shifted like the line endpoints, and its y is kept.
                    for (int j = 0; j < objTrans.childCount; j++)
                    {
                        Transform point = objTrans.GetChild(j);
                        pointPosW = point.position;
                        pointPosW.x -= mapPos.x;
                        pointPosW.z -= mapPos.y;
                        pointList.Add(pointPosW);
                    }
                    Polygon2D polygon = new Polygon2D(pointList);
                    PolygonContainGrid(map, polygon, mapSpecialGrid, element);
                }
            }
            // Each extra height mesh gets its own list named MeshBlock1, MeshBlock2 and so on.
            // Each is paired by position with extraHeightDataBlock, which must be at least as long
            // as extraHeightData.
            for (int i = 0; i < map.extraHeightData.Length; ++i)
            {
                Mesh mesh = (Mesh)map.extraHeightData[i].GetComponent<MeshFilter>().sharedMesh;
                // Unlike the element shapes, the mesh is passed on without subtracting the map
                // offset.
                Mesh3D mesh3d = new Mesh3D(mesh);
                MeshIntersectGrid(map, mesh3d, mapSpecialGrid, "MeshBlock" + (i + 1), map.extraHeightDataBlock[i]);
            }
            return mapSpecialGrid;
        }

        /// <summary>
        /// Marks a cell when at least one of its four corners tests inside the polygon, but only if
        /// all four corner vertices have an entry in m_terrainDicHeight. A vertex index is row j
        /// times length plus column i. Example: with length 10, i=2 and j=3, the corners are 32,
        /// 33, 42 and 43.
        /// </summary>
        private static void PolygonContainGrid(GameMap map, Polygon2D polygon, MapSpecialGrid mapSpecialGrid, MapElement element)
        {
            // Like the segment and mesh passes, this loop stops before the last row and column, so
            // index2, index3 and index4 stay within the grid.
            for (int i = 0; i < map.mapVo.length - 1; ++i)
            {
                for (int j = 0; j < map.mapVo.width - 1; ++j)
                {
                    int index1 = j * map.mapVo.length + i;
                    int index2 = index1 + 1;
                    int index3 = (j + 1) * map.mapVo.length + i;
                    int index4 = index3 + 1;
                    Vector3 posPoint1, posPoint2, posPoint3, posPoint4;
                    // Corners sit at multiples of GameMap.cellSize with y fixed at 0, so only the
                    // x and z of the cell matter to the test.
                    posPoint1 = new Vector3((float)i * GameMap.cellSize, 0, (float)j * GameMap.cellSize);
                    posPoint2 = new Vector3((float)i * GameMap.cellSize, 0, (float)(j + 1) * GameMap.cellSize);
                    posPoint3 = new Vector3((float)(i + 1) * GameMap.cellSize, 0, (float)(j + 1) * GameMap.cellSize);
                    posPoint4 = new Vector3((float)(i + 1) * GameMap.cellSize, 0, (float)j * GameMap.cellSize);
                    if (polygon.IsInPolygon(posPoint1) || polygon.IsInPolygon(posPoint2) || polygon.IsInPolygon(posPoint3) || polygon.IsInPolygon(posPoint4))
                    {
                        if (map.mapVo.m_terrainDicHeight.ContainsKey(index1) && map.mapVo.m_terrainDicHeight.ContainsKey(index2) && map.mapVo.m_terrainDicHeight.ContainsKey(index3) && map.mapVo.m_terrainDicHeight.ContainsKey(index4))
                        {
                            // Stores cell coordinates i and j, not vertex indices. GetRuleColor
                            // lets walls, safe zones, water and extra height areas override the
                            // element's own colour.
                            MapGrid grid = new MapGrid(element.gameObject.name, i, j, (int)element.type, element.block, GetRuleColor((int)element.type, element.color));
                            // The first cell for a name creates its list. Later cells append to
                            // it, including cells from another element with the same name.
                            if (mapSpecialGrid.specialGridDic.ContainsKey(element.gameObject.name))
                            {
                                mapSpecialGrid.specialGridDic[element.gameObject.name].Add(grid);
                            }
                            else
                            {
                                List<MapGrid> gridList = new List<MapGrid>();
                                gridList.Add(grid);
                                mapSpecialGrid.specialGridDic.Add(element.gameObject.name, gridList);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Marks a cell when the segment crosses any of its four edges, checked in turn until the
        /// first hit, and only if all four corner vertices have height data. The decision rests
        /// only on the edges, not on the cell interior.
        /// </summary>
        private static void SegmentIntersectGrid(GameMap map, Segment2D segment, MapSpecialGrid mapSpecialGrid, MapElement element)
        {
            for (int i = 0; i < map.mapVo.length - 1; ++i)
            {
                for (int j = 0; j < map.mapVo.width - 1; ++j)
                {
                    // These indices are named in a different order than in the polygon pass
                    // (index2 here is the vertex at column i, row j+1), but the same four vertices
                    // are checked.
                    int index1 = j * map.mapVo.length + i;
                    int index2 = (j + 1) * map.mapVo.length + i;
                    int index3 = index2 + 1;
                    int index4 = index1 + 1;
                    Vector2 p1 = new Vector2((float)i * GameMap.cellSize, (float)j * GameMap.cellSize);
                    Vector2 p2 = new Vector2((float)i * GameMap.cellSize, (float)(j + 1) * GameMap.cellSize);
                    Vector2 p3 = new Vector2((float)(i + 1) * GameMap.cellSize, (float)(j + 1) * GameMap.cellSize);
                    Vector2 p4 = new Vector2((float)(i + 1) * GameMap.cellSize, (float)j * GameMap.cellSize);
                    // The edges run p1 to p2 to p3 to p4 and back to p1 around the cell.
                    Segment2D s1 = new Segment2D(p1, p2);
                    Segment2D s2 = new Segment2D(p2, p3);
                    Segment2D s3 = new Segment2D(p3, p4);
                    Segment2D s4 = new Segment2D(p4, p1);
                    if (Segment2D.IsSegmentIntersect(segment, s1) || Segment2D.IsSegmentIntersect(segment, s2) || Segment2D.IsSegmentIntersect(segment, s3) || Segment2D.IsSegmentIntersect(segment, s4))
                    {
                        if (map.mapVo.m_terrainDicHeight.ContainsKey(index1) && map.mapVo.m_terrainDicHeight.ContainsKey(index2) && map.mapVo.m_terrainDicHeight.ContainsKey(index3) && map.mapVo.m_terrainDicHeight.ContainsKey(index4))
                        {
                            MapGrid grid = new MapGrid(element.gameObject.name, i, j, (int)element.type, element.block, GetRuleColor((int)element.type, element.color));
                            if (mapSpecialGrid.specialGridDic.ContainsKey(element.gameObject.name))
                            {
                                mapSpecialGrid.specialGridDic[element.gameObject.name].Add(grid);
                            }
                            else
                            {
                                List<MapGrid> gridList = new List<MapGrid>();
                                gridList.Add(grid);
                                mapSpecialGrid.specialGridDic.Add(element.gameObject.name, gridList);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same cell walk and height-data check as the polygon pass, but tests corners
        /// with IsInMesh. Every hit gets the fixed type 101 and the given block, so one mesh gives
        /// one uniform list that GetBlock looks for and MakeXml skips.
        /// </summary>
        private static void MeshIntersectGrid(GameMap map, Mesh3D mesh, MapSpecialGrid mapSpecialGrid, string name, int block)
        {
            for (int i = 0; i < map.mapVo.length - 1; ++i)
            {
                for (int j = 0; j < map.mapVo.width - 1; ++j)
                {
                    int index1 = j * map.mapVo.length + i;
                    int index2 = (j + 1) * map.mapVo.length + i;
                    int index3 = index2 + 1;
                    int index4 = index1 + 1;
                    Vector3 posPoint1, posPoint2, posPoint3, posPoint4;
                    posPoint1 = new Vector3((float)i * GameMap.cellSize, 0, (float)j * GameMap.cellSize);
                    posPoint2 = new Vector3((float)i * GameMap.cellSize, 0, (float)(j + 1) * GameMap.cellSize);
                    posPoint3 = new Vector3((float)(i + 1) * GameMap.cellSize, 0, (float)(j + 1) * GameMap.cellSize);
                    posPoint4 = new Vector3((float)(i + 1) * GameMap.cellSize, 0, (float)j * GameMap.cellSize);
                    if (mesh.IsInMesh(posPoint1) || mesh.IsInMesh(posPoint2) || mesh.IsInMesh(posPoint3) || mesh.IsInMesh(posPoint4))
                    {
                        if (map.mapVo.m_terrainDicHeight.ContainsKey(index1) && map.mapVo.m_terrainDicHeight.ContainsKey(index4) && map.mapVo.m_terrainDicHeight.ContainsKey(index2) && map.mapVo.m_terrainDicHeight.ContainsKey(index3))
                        {
                            // GetRuleColor has no case for 101, so this colour stays white.
                            MapGrid grid = new MapGrid(name, i, j, 101, block, GetRuleColor(101, Color.white));
                            if (mapSpecialGrid.specialGridDic.ContainsKey(name))
                            {
                                mapSpecialGrid.specialGridDic[name].Add(grid);
                            }
                            else
                            {
                                List<MapGrid> gridList = new List<MapGrid>();
                                gridList.Add(grid);
                                mapSpecialGrid.specialGridDic.Add(name, gridList);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Maps a rule type to a fixed display colour. Any other value returns initColor unchanged;
        /// for example, rule 3 with grey gives grey.
        /// </summary>
        public static Color GetRuleColor(int rule, Color initColor)
        {
            Color color = initColor;
            switch (rule)
            {
                case 2:     //墙壁
                    color = Color.red;
                    break;
                case 1:     //安全区
                    color = Color.green;
                    break;
                case 5:     //水域
                    color = Color.blue;
                    break;
			    case 100:     //额外高度区
				    color = Color.magenta;
				    break;
                default:
                    break;
            }
            return color;
        }

        /// <summary>
        /// Finds the block value of cell (x, y) among the mesh lists only, skipping empty lists and
        /// lists whose first entry is not type 101. The first matching cell found while enumerating
        /// the dictionary wins, so where meshes overlap the result depends on enumeration order.
        /// When nothing matches, it returns 0.
        /// </summary>
        public int GetBlock(int x, int y)
        {
            foreach (KeyValuePair<string, List<MapGrid>> kvp in specialGridDic)
            {
                List<MapGrid> gridList = kvp.Value;
                if (gridList.Count > 0)
                {
                    if (gridList[0].type != 101)
                    {
                        continue;
                    }
                }
                else
                {
                    continue;
                }
                for (int j = 0; j < gridList.Count; ++j)
                {
                    MapGrid grid = gridList[j];
                    if (grid.x == x && grid.y == y)
                    {
                        return grid.block;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Writes one specialGrid element per name, carrying the first entry's type and block and
        /// every cell as an x,y pair. Example: cells (2,3) and (4,5) give index "2,3;4,5".
        /// </summary>
        public XmlElement MakeXml(XmlDocument doc)
        {
            XmlElement xmlElem = doc.CreateElement("specialGridList");
            foreach (KeyValuePair<string, List<MapGrid>> kvp in specialGridDic)
            {
                List<MapGrid> gridList = kvp.Value;
                // Lists added by the passes above start with one grid, so index 0 exists for them.
                MapGrid firstGrid = gridList[0];
                if (firstGrid.type == 101)
                {
                    //额外高度单独导出
                    continue;
                }
                XmlElement xmlGrid = doc.CreateElement("specialGrid");
                xmlGrid.SetAttribute("name", kvp.Key);
                xmlGrid.SetAttribute("type", firstGrid.type.ToString());
                xmlGrid.SetAttribute("block", firstGrid.block.ToString());
                string indexListStr = string.Empty;
                for (int i = 0; i < gridList.Count; ++i)
                {
                    MapGrid grid = gridList[i];
                    indexListStr += string.Format("{0},{1};", grid.x, grid.y);
                }
                // Drops the trailing semicolon left by the loop. The string is not empty here
                // because the list holds at least its first grid.
                indexListStr = indexListStr.Substring(0, indexListStr.Length - 1);
                xmlGrid.SetAttribute("index", indexListStr);
                xmlElem.AppendChild(xmlGrid);
            }
            return xmlElem;
        }
    }
}
