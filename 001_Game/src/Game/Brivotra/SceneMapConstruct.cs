/*
 * Builds the runtime map from a MapConfigVo. OnNxObjInit acts only on an NxMapObj: it gives the
 * map the config, attaches terrain, push, view and click logic, and sends the map's weather type
 * to the "Weather" proxy. It then registers named paths, polygon regions, cell groups and points,
 * in that order. Camera and action regions are built last, because they look up by name the cell
 * groups that MapCellInit registers. MapCellInit is static and reads the config back from
 * objMap.mapVo, so mapVo must be set before it runs.
 */
using UnityEngine;
using System.IO;
using System.Collections.Generic;

namespace Game.Brivotra
{
    public class SceneMapConstruct : INxObjConstruct
    {
        private MapConfigVo m_configVo;
        public SceneMapConstruct(MapConfigVo configVo)
        {
            m_configVo = configVo;
        }

        public MapConfigVo mapVo
        {
            get { return m_configVo; }
        }

        public void OnNxObjInit(NxObj obj, NxData data = null)
        {
            // Any other object type is ignored without error.
            NxMapObj objMap = obj as NxMapObj;
            if (objMap != null)
            {
                objMap.mapVo = m_configVo;

                objMap.AddObjLogic(new TerrianBarrierLogic());
                objMap.AddObjLogic(new TerrainDriftLogic());
                objMap.AddObjLogic(new MapSpritePushLogic());
                objMap.AddObjLogic(new MapViewAgentLogic());

                // Only the first cube in dictionary order bounds the terrain. Its first point
                // becomes the minimum corner and its second the maximum, so it needs at least two
                // points.
                if (m_configVo.mapElementCubeDic.Count > 0)
                {
                    List<MapElementCubeConfigVo> listVo = new List<MapElementCubeConfigVo>(m_configVo.mapElementCubeDic.Values);
                    MapElementCubeConfigVo configVo = listVo[0];
                    Vector3 minPoint = new Vector3(configVo.pointList[0].x, configVo.pointList[0].y, configVo.pointList[0].z);
                    Vector3 maxPoint = new Vector3(configVo.pointList[1].x, configVo.pointList[1].y, configVo.pointList[1].z);
                    objMap.AddObjLogic(new TerrainBoxLogic(minPoint, maxPoint));
                }

                // The "Weather" proxy must be registered as a BaseProxy; it receives this map's
                // weather type under the key "WeatherType".
                BaseProxy proxy = PureMVC.Patterns.Facade.Instance.RetrieveProxy("Weather") as BaseProxy;
                proxy.data.Set<int>("WeatherType", mapVo.mapWeather);

                objMap.AddObjLogic(new SpriteMapClickLogic());

                MapPathInit(objMap);
                MapRegionInit(objMap);
                MapCellInit(objMap);
                MapPointInit(objMap);

                // Each camera entry is keyed by a cell-group name. An entry whose name returns no
                // cells is dropped, so its camera setting is lost without warning.
                if (m_configVo.mapCameraDic.Count > 0)
                {
                    List<TerrainRegionCameraInfo> listCameraInfo = new List<TerrainRegionCameraInfo>();
                    var enumtor = m_configVo.mapCameraDic.GetEnumerator();
                    while (enumtor.MoveNext())
                    {
                        var info = enumtor.Current;
                        var key = info.Key;
                        var cells = objMap.GetMapCells(key);
                        if (cells != null)
                        {
                            var cameraConfigVo = info.Value;
                            TerrainRegionCameraInfo cameraInfo = new TerrainRegionCameraInfo();
                            cameraInfo.regionName = key;
                            cameraInfo.cells = cells;
                            cameraInfo.speed = cameraConfigVo.speed;
                            cameraInfo.pos = new Vector3(cameraConfigVo.pos.x, cameraConfigVo.pos.y, cameraConfigVo.pos.z);

                            listCameraInfo.Add(cameraInfo);
                        }
                    }

                    // The default camera position comes from the proxy registered as "Scene",
                    // which must already hold sceneInfo.
                    BaseSceneProxy sceneProxy = PureMVC.Patterns.Facade.Instance.RetrieveProxy("Scene") as BaseSceneProxy;
                    SerialPoint3D stCameraPos = sceneProxy.sceneInfo.vecCameraPos;
                    objMap.AddObjLogic(new TerrainCameraLogic(listCameraInfo, new Vector3(stCameraPos.x, stCameraPos.y, stCameraPos.z)));
                }

                // Action regions use the dictionary key only to find cells; the region name they
                // carry comes from the config value.
                if (m_configVo.mapActionDic.Count > 0)
                {
                    List<TerrainRegionActionInfo> listActionInfo = new List<TerrainRegionActionInfo>();
                    var enumtor = m_configVo.mapActionDic.GetEnumerator();
                    while (enumtor.MoveNext())
                    {
                        var info = enumtor.Current;
                        var key = info.Key;
                        var cells = objMap.GetMapCells(key);
                        if (cells != null)
                        {
                            var actionConfigVo = info.Value;
                            TerrainRegionActionInfo actionInfo = new TerrainRegionActionInfo();
                            actionInfo.cells = cells;
                            actionInfo.regionName = actionConfigVo.regionName;
                            actionInfo.action = actionConfigVo.action;
                            actionInfo.actionOnce = actionConfigVo.actionOnce;

                            listActionInfo.Add(actionInfo);
                        }
                    }

                    objMap.AddObjLogic(new TerrianActionLogic(listActionInfo));
                }
            }
        }


        #region Path
        /// <summary>
        /// Paths lie on the ground plane: each point keeps x and z and drops y, and each path is
        /// stored under its dictionary key.
        /// </summary>
        private void MapPathInit(NxMapObj objMap)
        {
            Dictionary<string, MapElementPathConfigVo> dic = m_configVo.mapElementPathDic;
            var enumetor = dic.GetEnumerator();
            while (enumetor.MoveNext())
            {
                KeyValuePair<string, MapElementPathConfigVo> item = enumetor.Current;
                List<Vector2> list = new List<Vector2>();
                for (int i = 0; i < item.Value.pointList.Count; ++i)
                {
                    list.Add(new Vector2(item.Value.pointList[i].x, item.Value.pointList[i].z));
                }
                objMap.AddMapPath(item.Key, new MapPath(list));
            }
        }
        #endregion

        #region Region
        /// <summary>
        /// Unlike paths, polygon points and the centre keep x and y. Each region is stored under
        /// its config name, not its dictionary key, and the centre is passed as both of the first
        /// two MapRegion arguments.
        /// </summary>
        private void MapRegionInit(NxMapObj objMap)
        {
            Dictionary<string, MapElementPolygonConfigVo> dic = m_configVo.mapElementPolygonDic;
            var enumetor = dic.GetEnumerator();
            while (enumetor.MoveNext())
            {
                var item = enumetor.Current;
                MapElementPolygonConfigVo configVo = item.Value;
                List<Vector2> list = new List<Vector2>();
                for (int i = 0; i < configVo.pointList.Count; ++i)
                {
                    list.Add(new Vector2(configVo.pointList[i].x, configVo.pointList[i].y));
                }
                objMap.AddMapRegion(item.Value.name, new MapRegion(new Vector2(configVo.centerPoint.x, configVo.centerPoint.y), new Vector2(configVo.centerPoint.x, configVo.centerPoint.y), new PolygonRegion(list)));
            }
        }
        #endregion

        #region Cell
        /// <summary>
        /// Sorts each special grid cell by type: safe cells and barrier cells form one group each,
        /// and the two scope types are grouped by the cell's name. Cells of any other type are
        /// dropped. Grid indices are cast to int, so fractions are truncated; for example, 3.7
        /// becomes 3.
        /// </summary>
        public static void MapCellInit(NxMapObj objMap)
        {
            MapConfigVo mapVo = objMap.mapVo;
            Dictionary<string, List<MapGridConfigVo>> specialGridDic = mapVo.specialGridDic;
            List<MapCell> safeCells = new List<MapCell>();
            List<MapCell> obstacleCells = new List<MapCell>();
            Dictionary<string, List<MapCell>> validCells = new Dictionary<string, List<MapCell>>();
            Dictionary<string, List<MapCell>> invalidCells = new Dictionary<string, List<MapCell>>();

            var enumerator = specialGridDic.GetEnumerator();
            while (enumerator.MoveNext())
            {
                KeyValuePair<string, List<MapGridConfigVo>> item = enumerator.Current;
                for (int j = 0; j < item.Value.Count; ++j)
                {
                    MapGridConfigVo configVo = item.Value[j];
                    MapCell mapCell = new MapCell((int)configVo.index.x, (int)configVo.index.y, configVo.type, configVo.block);

                    switch (configVo.type)
                    {
                        case (int)MapElementType.safe:
                            {
                                safeCells.Add(mapCell);
                                break;
                            }
                        case (int)MapElementType.barrier:
                            {
                                obstacleCells.Add(mapCell);
                                break;
                            }
                        // scopeValid cells go into invalidCells and scopeInvalid cells into
                        // validCells. Both dictionaries are registered below in the same way,
                        // keyed by the cell's config name.
                        case (int)MapElementType.scopeValid:
                            {
                                if (!invalidCells.ContainsKey(configVo.name))
                                {
                                    List<MapCell> cells = new List<MapCell>();
                                    cells.Add(mapCell);
                                    invalidCells.Add(configVo.name, cells);
                                }
                                else
                                {
                                    invalidCells[configVo.name].Add(mapCell);
                                }
                                break;
                            }
                        case (int)MapElementType.scopeInvalid:
                            {
                                if (!validCells.ContainsKey(configVo.name))
                                {
                                    List<MapCell> cells = new List<MapCell>();
                                    cells.Add(mapCell);
                                    validCells.Add(configVo.name, cells);
                                }
                                else
                                {
                                    validCells[configVo.name].Add(mapCell);
                                }
                                break;
                            }
                    }
                }
            }

            // The row count comes from the terrain's X count and the column count from its Y
            // count; every group is built with the same dimensions.
            int row = objMap.terrain.data.intXCount;
            int col = objMap.terrain.data.intYCount;

            // Existing groups are cleared before the new ones are added.
            objMap.RemoveAllMapCells();
            objMap.AddMapCells(MapCellType.Safe, new MapCells(safeCells, row, col));
            objMap.AddMapCells(MapCellType.Obstacle, new MapCells(obstacleCells, row, col));

            var invalidCellsEnumerator = invalidCells.GetEnumerator();
            while (invalidCellsEnumerator.MoveNext())
            {
                var keyValue = invalidCellsEnumerator.Current;
                objMap.AddMapCells(keyValue.Key, new MapCells(keyValue.Value, row, col));
            }

            var validCellsEnumerator = validCells.GetEnumerator();
            while (validCellsEnumerator.MoveNext())
            {
                var keyValue = validCellsEnumerator.Current;
                objMap.AddMapCells(keyValue.Key, new MapCells(keyValue.Value, row, col));
            }

            // InitMapCells runs once, after every group has been added.
            objMap.InitMapCells();
        }
        #endregion

        #region Point
        /// <summary>
        /// Points keep x and y and are stored under their dictionary key.
        /// </summary>
        private void MapPointInit(NxMapObj objMap)
        {
            var dic = m_configVo.mapElementPointDic;
            var enumerator = dic.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var item = enumerator.Current;
                objMap.AddMapPoint(item.Key, new MapPoint(new Vector2(item.Value.point.x, item.Value.point.y)));
            }
        }
        #endregion
    }
}
