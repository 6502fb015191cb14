/*
 * Turns a map's height mesh into a grid of cell heights. It sizes the grid from the mesh's largest
 * x and z, and for each cell corner it finds a triangle whose ground projection contains the
 * corner and reads that triangle's plane height. It then records neighbours whose heights differ
 * from a cell by at least HEIGHTGAP. The grid pass, the single-cell lookup and the extra-height
 * lookup share the point-in-triangle test and the plane solver. It also writes and reads protobuf
 * files, and each generation run overwrites the static mapLength and mapWidth.
 */
using UnityEngine;
using System.Collections.Generic;
using ProtoBuf;
using System.IO;
using Game.Brivotra;

namespace SceneEditor
{
    public class MapHeightGenerator
    {
        /// <summary>
        /// A height difference in world units at or above which a neighbouring corner is recorded
        /// as a special point.
        /// </summary>
        public const float HEIGHTGAP = 0.5f;

        public static float mapLength;
        public static float mapWidth;

        /// <summary>
        /// Returns null when the map has no height object or that object lacks a MeshFilter.
        /// Vertices are used in the mesh's own coordinates, without the object's transform. The
        /// cost grows with cells times triangles, because each cell scans triangles until one
        /// contains it.
        /// </summary>
        public static TerrainVo GenerateHeight(GameMap map, bool isExport = true)
        {
            if(null != map.heightData)
            {
                TerrainVo mapVo = new TerrainVo();

                //判定导出主题信息是否规范
                MeshFilter mf = map.heightData.GetComponent<MeshFilter>();
                if (null == mf)
                {
                    return null;
                }

                Mesh themeMesh = map.heightData.GetComponent<MeshFilter>().sharedMesh;
                Vector3[] vList = themeMesh.vertices;

                //计算地图长度
                CalculateMapSize(map);

                //获取长宽的格子数
                mapVo.length = (int)(mapLength / GameMap.cellSize);
                // Cell counts are truncated. A length of 10 with a cell size of 0.5 gives 20
                // columns sampled at x 0 to 9.5, so the far edge itself is not sampled.
                mapVo.width = (int)(mapWidth / GameMap.cellSize);
                mapVo.m_fltCellsize = GameMap.cellSize;
                mapVo.m_terrainDicHeight = new Dictionary<int, float>();

                //计算面数
                int[] indexList = themeMesh.triangles;
                int trianglesNum = indexList.Length / 3;

                //记录格子的地形信息
                MapDataVo mapdataVo = new MapDataVo();
                mapdataVo.vList = themeMesh.vertices;
                mapdataVo.trianglesNum = trianglesNum;
                mapdataVo.indexList = themeMesh.triangles;
                mapdataVo.length = mapLength;
                mapdataVo.width = mapWidth;
                mapdataVo.posDic = new Dictionary<int, Vector2>();

                float h = 0;
                for (int i = 0; i < mapVo.length; i++)
                {
                    for (int j = 0; j < mapVo.width; j++)
                    {
                        Vector3 pointPos = new Vector3(i * GameMap.cellSize, 0, j * GameMap.cellSize);
                        // The key is row-major: with 20 columns, cell i 3, j 2 gives 43. A cell
                        // that falls outside every triangle gets no entry in either dictionary.
                        int key = j * mapVo.length + i;
                        for (int k = 0; k < trianglesNum; k++)
                        {
                            Vector3 p1 = vList[indexList[k * 3]];
                            Vector3 c1 = p1;
                            c1.y = 0;
                            Vector3 p2 = vList[indexList[k * 3 + 1]];
                            Vector3 c2 = p2;
                            c2.y = 0;
                            Vector3 p3 = vList[indexList[k * 3 + 2]];
                            Vector3 c3 = p3;
                            c3.y = 0;
                            if (CheckPointInTriangles(pointPos, c1, c2, c3))
                            {
                                // A triangle lying flat at y 0 gives 0 directly, without solving
                                // the plane.
                                if (0 == p1.y && 0 == p2.y && 0 == p3.y)
                                {
                                    h = 0;
                                }
                                else
                                {
                                    Vector3 normal = CalculateNormal(p1, p2, p3);
                                    h = CalculateY(normal, p1.x - pointPos.x, p1.y, p1.z - pointPos.z);
                                }
                                mapVo.m_terrainDicHeight[key] = h;
                                mapdataVo.posDic[key] = new Vector2(i, j);
                                // The first containing triangle wins, so on shared edges later
                                // triangles are never consulted.
                                break;
                            }
                        }
                    }
                }

                //地形异常点处理
                CreateSpecialData(mapVo,mapdataVo);

                return mapVo;
            }
            return null;
        }

        //获取额外高度
        private static float GetExtraHeight(GameMap map, Vector3 p)
        {
            // Unlike the main pass, each vertex is moved to world space with its object's
            // transform before the test. Every triangle is checked with no early exit, so the last
            // containing triangle across all extra objects sets the result. The result is 0 when
            // no triangle contains the point.
            float h = 0;
            foreach(GameObject exObj in map.extraHeightData)
            {
                Mesh mesh = exObj.GetComponent<MeshFilter>().sharedMesh;
                Vector3[] exvList = mesh.vertices;
                int[] indexList = mesh.triangles;
                
                for (int k = 0; k < indexList.Length / 3; k++)
                {
                    Vector3 p1 = exvList[indexList[k * 3]];
                    Vector3 p2 = exvList[indexList[k * 3 + 1]];
                    Vector3 p3 = exvList[indexList[k * 3 + 2]];
                    p1 = exObj.transform.TransformPoint(p1);
                    Vector3 c1 = p1;
                    c1.y = 0;
                    p2 = exObj.transform.TransformPoint(p2);
                    Vector3 c2 = p2;
                    c2.y = 0;
                    p3 = exObj.transform.TransformPoint(p3);
                    Vector3 c3 = p3;
                    c3.y = 0;
                    if (CheckPointInTriangles(p, c1, c2, c3))
                    {
                        Vector3 normal = CalculateNormal(p1, p2, p3);
                        h = CalculateY(normal, p1.x - p.x, p1.y, p1.z - p.z);
                    }
                }
            }

            return h;
        }

        //地形异常点处理
        private static void CreateSpecialData(TerrainVo mapVo, MapDataVo mapdataVo)
        {
            // Compares four corners with each sampled cell's height: the cell itself, the next row
            // (p1), the next column and the diagonal. The i + 1 bound stops the next-column key
            // from wrapping: with 20 columns, key 19 plus 1 would be cell (0, j + 1).
            foreach (KeyValuePair<int, float> kv in mapVo.m_terrainDicHeight)
            {
                Vector2 v = mapdataVo.posDic[kv.Key];
                int i = (int)v.x;
                int j = (int)v.y;
                int startPoint = kv.Key;
                int p1 = (j + 1) * mapVo.length + i;
                if (i + 1 < mapVo.length && mapVo.m_terrainDicHeight.ContainsKey(startPoint + 1) && mapVo.m_terrainDicHeight.ContainsKey(p1) && mapVo.m_terrainDicHeight.ContainsKey(p1 + 1))
                {
                    float centerH = mapVo.m_terrainDicHeight[startPoint];
                    SpecialPointH(mapVo, centerH, startPoint, 0);
                    SpecialPointH(mapVo, centerH, p1, 1);
                    SpecialPointH(mapVo, centerH, startPoint + 1, 2);
                    SpecialPointH(mapVo, centerH, p1 + 1, 3);
                }
            }
        }

        //设置异常高度
        private static void SpecialPointH(TerrainVo mapVo, float centerH, int key, int index)
        {
            // Slots 0 to 3 stand for self, next row, next column and diagonal, in the order
            // CreateSpecialData passes them, and unset slots stay float.MinValue. For example, a
            // center at 1.0 and a next-column height of 1.7 differ by 0.7, so that neighbour's
            // slot 2 becomes 1.0. Slot 0 compares a cell with itself and is never set.
            if (Mathf.Abs(mapVo.m_terrainDicHeight[key] - centerH) >= MapHeightGenerator.HEIGHTGAP)
            {
                if (!mapVo.m_specialPointHeight.ContainsKey(key))
                {
                    mapVo.m_specialPointHeight[key] = new float[4] { float.MinValue, float.MinValue, float.MinValue, float.MinValue };
                }
                mapVo.m_specialPointHeight[key][index] = centerH;
            }
        }

        /// <summary>
        /// Single-cell form of the grid pass over stored mesh data. It returns the height from the
        /// first triangle containing the cell corner, or 0 when no triangle does.
        /// </summary>
        public static float GetCenterHeight(int intX, int intY, MapDataVo mapdataVo)
        {
            float h = 0;
            Vector3 pointPos = new Vector3(intX * GameMap.cellSize, 0, intY * GameMap.cellSize);
            for (int k = 0; k < mapdataVo.trianglesNum; k++)
            {
                Vector3 p1 = mapdataVo.vList[mapdataVo.indexList[k * 3]];
                Vector3 c1 = p1;
                c1.y = 0;
                Vector3 p2 = mapdataVo.vList[mapdataVo.indexList[k * 3 + 1]];
                Vector3 c2 = p2;
                c2.y = 0;
                Vector3 p3 = mapdataVo.vList[mapdataVo.indexList[k * 3 + 2]];
                Vector3 c3 = p3;
                c3.y = 0;
                if (CheckPointInTriangles(pointPos, c1, c2, c3))
                {
                    if (0 == p1.y && 0 == p2.y && 0 == p3.y)
                    {
                        h = 0;
                    }
                    else
                    {
                        Vector3 normal = CalculateNormal(p1, p2, p3);
                        h = CalculateY(normal, p1.x - pointPos.x, p1.y, p1.z - pointPos.z);
                    }

                    return h;
                }
            }

            return 0;
        }

        /// <summary>
        /// Barycentric test on points whose y the callers have set to zero; u weights C - A and v
        /// weights B - A. For example, A (0,0,0), B (0,0,2), C (2,0,0) and P (0.5,0,0.5) give a
        /// denominator of 16 with u 0.25 and v 0.25, a sum of 0.5, so P is inside. Points on edges
        /// count as inside, and values within 0.00001 past 0 or 1 are snapped back.
        /// </summary>
        private static bool CheckPointInTriangles(Vector3 P, Vector3 A, Vector3 B, Vector3 C)
        {
            //如果两个点重合则无法构成一个三角形
            if ((A.x == B.x && A.z == B.z) || (A.x == C.x && A.z == C.z) || (B.x == C.x && B.z == C.z))
            {
                return false;
            }

            Vector3 v0 = C - A;
            Vector3 v1 = B - A;
            Vector3 v2 = P - A;

            float dot00 = Vector3.Dot(v0, v0);
            float dot01 = Vector3.Dot(v0, v1);
            float dot02 = Vector3.Dot(v0, v2);
            float dot11 = Vector3.Dot(v1, v1);
            float dot12 = Vector3.Dot(v1, v2);

            // The reciprocal is taken before the check. A zero denominator gives infinity rather
            // than throwing, and the check below then rejects such collinear triangles.
            float d = 1 / (dot00 * dot11 - dot01 * dot01);
            if(dot00 * dot11 - dot01 * dot01 <= 0.00001f)
            {
                return false;
            }

            float u = (dot11 * dot02 - dot01 * dot12) * d;
            //误差允许无限接近于0和1
            if (u < 0 && -u <= 0.00001f)
            {
                u = 0;
            }
            if (u > 1 && u - 1 <= 0.00001f)
            {
                u = 1;
            }
            if (u < 0 || u > 1)
            {            
                return false;
            }

            float v = (dot00 * dot12 - dot01 * dot02) * d;
            if (v < 0 && -v <= 0.00001f)
            {
                v = 0;
            }
            if (v > 1 && v - 1 <= 0.00001f)
            {
                v = 1;
            }
            if (v < 0 || v > 1)
            {
                return false;
            }
            return u + v <= 1f;
        }

        /// <summary>
        /// Solves the plane through p1 for y at the query point, with x and z given as p1's offsets
        /// from that point. For the plane y = x, with normal (1,-1,0) and a query at x 0.5, x is
        /// -0.5 and h = (-0.5)/(-1) + 0 = 0.5.
        /// </summary>
        private static float CalculateY(Vector3 normal, float x, float y, float z)
        {
            float h = (x * normal.x + z * normal.z) / normal.y + y;
            return h;
        }

        /// <summary>
        /// The normal is not normalised and its sign depends on winding. CalculateY still works
        /// because it uses only ratios of the components.
        /// </summary>
        private static Vector3 CalculateNormal(Vector3 v1, Vector3 v2, Vector3 v3)
        {
            Vector3 vector1 = v1 - v2;
            Vector3 vector2 = v1 - v3;
            return Vector3.Cross(vector1, vector2);
        }

        /// <summary>
        /// FileMode.Create replaces any existing file. Only IOException is caught and logged; any
        /// other exception reaches the caller after the stream is closed.
        /// </summary>
        public static void Serialize<T>(T obj, string filePath)
        {
            FileStream fLogFile = null;
            try
            {
                fLogFile = new FileStream(filePath, FileMode.Create, FileAccess.Write);
                Serializer.Serialize(fLogFile, obj);
            }
            catch (IOException e)
            {
                Debug.LogError("Serialize error" + e.Message);
            }
            finally
            {
                if (fLogFile != null)
                {
                    fLogFile.Close();
                }
            }
        }

        /// <summary>
        /// Returns default(T), which is null for reference types, when opening or reading raises an
        /// IOException.
        /// </summary>
        public static T Deserialize<T>(string filePath)
        {
            FileStream fLogFile = null;
            T obj = default(T);
            try
            {
                fLogFile = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                obj = Serializer.Deserialize<T>(fLogFile);
            }
            catch(IOException e)
            {
                Debug.LogError("Deserialize error" + e.Message);
            }
            finally
            {
                if (fLogFile != null)
                {
                    fLogFile.Close();
                }
            }
            return obj;
        }

        /// <summary>
        /// Uses the largest vertex x and z, starting from 0, so the grid spans from the mesh origin
        /// and negative coordinates add nothing to the size.
        /// </summary>
        private static void CalculateMapSize(GameMap map)
        {
            float lenX = 0;
            float lenZ = 0;
            Mesh mesh = map.heightData.GetComponent<MeshFilter>().sharedMesh;
            if(mesh != null)
            {
                foreach (Vector3 p in mesh.vertices)
                {
                    if (p.x > lenX)
                    {
                        lenX = p.x;
                    }
                    if (p.z > lenZ)
                    {
                        lenZ = p.z;
                    }
                }
            }

            mapLength = lenX;
            mapWidth = lenZ;
        }
    }
}
