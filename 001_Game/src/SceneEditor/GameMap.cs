/*
 * Describes one map of a scene in the editor, exports it as XML and previews terrain height.
 * GameMap sits under a GameScene, from which CreateGameMap takes its number. MakeXML writes the
 * map's attributes, then the XML of every MapElement and MapCamera below it, a list built from
 * action-type elements, and the special grid when one is set. Height preview reads the four corner
 * heights of a grid cell from mapVo, preferring special per-corner heights, and blends them by the
 * point's offset inside the cell through GetSlope. MapGridInfo and MapActionInfo are serializable
 * records of grid and action settings.
 */
#region Namespaces
using System;
using UnityEngine;
using System.Xml;
#endregion

namespace SceneEditor
{
    [Serializable]
    public class MapGridInfo
    {
        public MapGridType type;
        public string areaName = string.Empty;
        public string spriteTag = string.Empty;
    }

    [Serializable]
    public class MapActionInfo
    {
        public string objPath = string.Empty;
        public string name = string.Empty;
    }

    public class GameMap:GameExportElement
    {
        /// <summary>
        /// Static, so one cell size is shared by every map. GetPostionHeight(Vector2) divides by it
        /// to find the cell, and GetSlope scales its factor by it.
        /// </summary>
        public static float cellSize = 0.5f;
        public string mapName;
        public string heightDataId;
        public Vector3 playerPos;
        public float playerForward;
        public Vector3 cameraPos;
        public float cameraHeight;
        public GameObject heightData;
        public GameObject[] extraHeightData;
        public int[] extraHeightDataBlock;
        public Game.Brivotra.TerrainVo mapVo;
        public MapSpecialGrid mapSpecialGrid;
        public bool hasSegmentLogic = true;
        public bool hasLiftLogic = true;
        public bool hasSlopeLogic = true;
        public bool hasHoverLogic = true;
        public bool hasTrapLogic = true;
        public bool hasRuleLogic = true;
        public bool hasDramaLogic = true;
        public MapGridInfo[] mapRuleArray = null;
        public MapActionInfo[] mapActionArray = null;

        public string slopeLineName = string.Empty;

        public static void CreateGameMap(GameObject parent)
        {
            GameObject obj = new GameObject();
            obj.transform.parent = parent.transform;
            MeshCollider col = obj.AddComponent<MeshCollider>();
            col.isTrigger = true;
            GameMap gameMap = obj.AddComponent<GameMap>();

            // The object must already be parented at this point, because scene walks up from the
            // new object, so parent has to lie inside a GameScene hierarchy. The name and id are
            // set only once the number is known.
            int uid = gameMap.scene.CreateUid<GameMap>();
            obj.name = "GameMap_" + uid.ToString();
            gameMap.id = uid;
        }

        public override XmlElement MakeXML(XmlDocument xmlDoc)
        {
            XmlElement mapEle = xmlDoc.CreateElement("map");
            // Attributes are id, mapName, this object's world position as x,y,z, cameraPos, and
            // heightDataId under mapData.
            mapEle.SetAttribute("id", this.id.ToString());
            mapEle.SetAttribute("name", mapName.ToString());

            Vector3 pos = this.gameObject.transform.position;
            mapEle.SetAttribute("pos", string.Format("{0},{1},{2}", pos.x, pos.y, pos.z));
            mapEle.SetAttribute("camPos", string.Format("{0},{1},{2}", cameraPos.x, cameraPos.y, cameraPos.z));
	    
            //MapElement
            GameScene scene = this.gameObject.GetComponentInParent<GameScene>();
            mapEle.SetAttribute("mapData", heightDataId);
	    
            XmlElement mapElementListEle = xmlDoc.CreateElement("mapElementList");
            mapEle.AppendChild(mapElementListEle);
            // The same MapElement array feeds both mapElementList and the action list below, so
            // both follow the same hierarchy order.
            MapElement[] mapElementArray= this.gameObject.GetComponentsInChildren<MapElement>();
            foreach(MapElement mapElement in mapElementArray)
            {
                mapElementListEle.AppendChild(mapElement.MakeXML(xmlDoc));
            }

            XmlElement mapCameraListLis = xmlDoc.CreateElement("mapCameraList");
            mapEle.AppendChild(mapCameraListLis);
            MapCamera[] mapCameraArray= this.gameObject.GetComponentsInChildren<MapCamera>();
            foreach(MapCamera mapCamera in mapCameraArray)
            {
                mapCameraListLis.AppendChild(mapCamera.MakeXML(xmlDoc));
            }

            XmlElement electInfoListLis = xmlDoc.CreateElement("mapActionList");
            mapEle.AppendChild(electInfoListLis);
            
            // Only action-type elements produce a mapAction entry, keyed by their GameObject name,
            // with actionOnce written as 1 or 0 and the action text passed through as given.
            foreach (MapElement mapElement in mapElementArray)
            {
                if (mapElement.type == MapGridType.action)
                {
                    XmlElement eletInfo = xmlDoc.CreateElement("mapAction");
                    eletInfo.SetAttribute("regionName", mapElement.gameObject.name);

                    if (mapElement.actionOnce)
                    {
                        eletInfo.SetAttribute("actionOnce", "1");
                    }
                    else
                    {
                        eletInfo.SetAttribute("actionOnce", "0");
                    }

                    eletInfo.SetAttribute("actions", mapElement.action);
                    electInfoListLis.AppendChild(eletInfo);
                }
            }

            if (mapSpecialGrid != null)
            {
                mapEle.AppendChild(mapSpecialGrid.MakeXml(xmlDoc));
            }
            return mapEle;
        }

        public void Draw()
        {
        }

        //画地图
        public void DrawElement()
        {
            // Calls Draw on every MapElement in this map's hierarchy, including nested ones.
            MapElement[] array = gameObject.GetComponentsInChildren<MapElement>();
            foreach (MapElement ele in array)
            {
                ele.Draw();
            }
        }

        public float GetPostionHeight(Vector2 position) 
        {
            // Turns a point into cell indices by truncating position divided by cellSize. With
            // cellSize 0.5, the point (1.2, 0.7) gives cell (2, 1).
            return GetPostionHeight((int) (position.x / GameMap.cellSize), (int) (position.y / GameMap.cellSize), position);
        }

        /// <summary>获取某点坐标的高度(2D二维坐标下的计算方法) ** 因为人物计算实在客户端,所以该方法仅作预览使用**
        /// </summary>
        /// <param name="intX">交点格子坐标X</param>
        /// <param name="intY">交点格子坐标Y</param>
        /// <param name="position">世界坐标点(这个点必须在intX,intY围成的格子里面)</param>
        /// <returns></returns>
        private float GetPostionHeight(int intX, int intY, Vector2 position)
        {
            // Without terrain data, or when any of the four corner keys is missing from
            // m_terrainDicHeight, the preview height is 0.
            if (mapVo != null)
            {
                // The distance from the point to the cell's top edge becomes the vertical
                // interpolation factor.
                float tempZdiff = (intY + 1) * mapVo.m_fltCellsize - position.y;
                // Keys are row-major, with mapVo.length entries per row. With length 10 and cell
                // (2, 1), the keys are left bottom 12, right bottom 13, left top 22 and right top
                // 23.
                int keyLeftBottom = intY * mapVo.length + intX;
                int keyRightBottom = keyLeftBottom + 1;
                int keyLeftTop = (intY + 1) * mapVo.length + intX;
                int keyRigthTop = keyLeftTop + 1;

                // Each corner uses its m_specialPointHeight entry when present and not
                // float.MinValue, reading slot 0 for left bottom, 1 for left top, 2 for right
                // bottom and 3 for right top. Otherwise it uses the terrain height.
                if (mapVo.m_terrainDicHeight.ContainsKey(keyLeftBottom) &&
                    mapVo.m_terrainDicHeight.ContainsKey(keyRightBottom) &&
                    mapVo.m_terrainDicHeight.ContainsKey(keyLeftTop) &&
                    mapVo.m_terrainDicHeight.ContainsKey(keyRigthTop))
                {
                    //左下
                    float heightLeftBottom = mapVo.m_specialPointHeight.ContainsKey(keyLeftBottom)
                        && mapVo.m_specialPointHeight[keyLeftBottom][0] != float.MinValue ? mapVo.m_specialPointHeight[keyLeftBottom][0] : mapVo.m_terrainDicHeight[keyLeftBottom];
                    //左上
                    float heighLeftTop = mapVo.m_specialPointHeight.ContainsKey(keyLeftTop)
                        && mapVo.m_specialPointHeight[keyLeftTop][1] != float.MinValue ? mapVo.m_specialPointHeight[keyLeftTop][1] : mapVo.m_terrainDicHeight[keyLeftTop];
                    //右下
                    float heightRigthBottom = mapVo.m_specialPointHeight.ContainsKey(keyLeftBottom + 1)
                        && mapVo.m_specialPointHeight[keyLeftBottom + 1][2] != float.MinValue ? mapVo.m_specialPointHeight[keyLeftBottom + 1][2] : mapVo.m_terrainDicHeight[keyLeftBottom + 1];
                    //右上
                    float heightRigthTop = mapVo.m_specialPointHeight.ContainsKey(keyLeftTop + 1)
                        && mapVo.m_specialPointHeight[keyLeftTop + 1][3] != float.MinValue ? mapVo.m_specialPointHeight[keyLeftTop + 1][3] : mapVo.m_terrainDicHeight[keyLeftTop + 1];


                    // Both rows are blended along X using the distance from the cell's left edge.
                    float tempXdiff = position.x - intX * mapVo.m_fltCellsize;
                    // Worked trace with both cell sizes 0.5 and the point (1.2, 0.7) in cell (2,
                    // 1): tempXdiff is 0.2, so height1 is the left-bottom height plus 0.4 of the
                    // rise to right bottom. tempZdiff is 0.3, so the result is the top-row height
                    // plus 0.6 of the way to the bottom row.
                    float height1 = GetSlope(heightRigthBottom, heightLeftBottom, tempXdiff);
                    float height2 = GetSlope(heightRigthTop, heighLeftTop, tempXdiff);

                    // The rows are then blended by the distance from the cell's top edge.
                    return GetSlope(height1, height2, tempZdiff);
                }
                else
                {
                    return 0f;
                }
            }
            else
            {
                return 0f;
            }
        }

        /// <summary>根据因子获取最终值
        /// </summary>
        /// <param name="height2"></param>
        /// <param name="height1"></param>
        /// <param name="factor"></param>
        /// <returns></returns>
        private static float GetSlope(float height2, float height1, float factor)
        {
            // Blends linearly from height1 toward height2 with weight factor divided by cellSize:
            // a factor of 0 gives height1, and a factor equal to cellSize gives height2. With
            // heights 2 and 4 and factor 0.25, the result is 3.
            float actFactor = 1 / cellSize;
            return (height2 - height1) * (factor) * actFactor + height1;
        }
    }
}
