/*
 * Acts as the root of an edited scene. It holds scene-wide settings and finds every map, monster,
 * NPC, portal and segment node through GetComponentsInChildren on its own object. MakeXML turns
 * the settings into a "scene" element, with scenelogic nodes only for single-type scenes and
 * always a mapList built from each child GameMap. ExportMapData fills each map's mapVo and, when
 * exporting, flattens it into dense height, valid and block arrays written to a .bytes file.
 * AllocateUID renumbers children, and every Check method returns true once it finds a problem.
 * CheckGameObjPos and CheckMapSizeLimit read mapVo with no null test, so mapVo must be filled
 * first and CheckNullHeightData must find no gap.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;
using SceneEditor;
using Game.Brivotra;


namespace SceneEditor
{
    /// <summary>
    /// One star condition for a single-type scene. MakeXML exports only the fields tied to starType
    /// and ignores the rest of the entry.
    /// </summary>
    [Serializable]
	public class StarEvaluateVo
	{
        public StarEvaluateType starType; //条件(0 combo/1 时间/2 受伤/3 无损碎棍/4 15%血量)
        public int comboCount;  //comboCount(starType=0 条件)
        public int totalTime;   //totalTime(starType=1 条件)
        public int hurtCount;   //hurtCount(starType=2 条件)
        public int wholeComboCount; //wholeComboCount(starType=3 条件)
        public SpriteGroupType spriteGroup; //spriteGroup(starType=4 条件)
        public int hpPercentage;    //hpPercentage(starType=4 条件)
        public int isGetStar;   //isGetStar(starType=4 条件)
        public int monUid;  //monUid(starType=4 条件)
	}

    /// <summary>
    /// One name/value pair for the scene AI. MakeXML writes param as the args name and value as its
    /// value, and comment is not exported.
    /// </summary>
    [Serializable]
    public class AutoFightVo
    {
        public string param;
        public string value;
        public string comment;
    }

    [Serializable]
    public class SceneEnterConditionVo
    {
        public SceneEnterType type;
        public string param;
    }
	public class GameScene : GameExportElement
	{
        public string name;
        public SceneType type = SceneType.Outside;
        public string resId;
        public WeatherType weatherType;
        /// <summary>
        /// Written into the scene element as given, without parsing.
        /// </summary>
        public string naviType = "1";
        public string strMapStartPos = "0,0"; //地图的起始坐标

        public bool isDrawGrid;

        //过关条件
        public StarEvaluateVo[] starArray;

        //自定义逻辑
        public DungeonPlayType playType;
        /// <summary>
        /// Shared by the Boss, Extinct, Escort and Moba strategies, which all export it as
        /// limitTime.
        /// </summary>
        public int limitTime;
        /// <summary>
        /// Exported as monId for the Boss strategy, with bossHpPhase exported as monHpCount.
        /// </summary>
        public int bossUid;
        public int bossHpPhase;
        /// <summary>
        /// Passed through as the monListId string for Extinct; guardMonUidList and escortMonUidList
        /// do the same for Guard and Escort.
        /// </summary>
        public string extinctMonUidList;
        public int guardUid;
        public int guardMonUid;
        public int guardHpPhase;
        public string guardMonUidList;
        public int escortMonUid;
        public string escortMonUidList;
        public string soloArgs;
        public int mobaJusticeUid;
        public int mobaEvilUid;

        //AI逻辑
        public string aiName;
        /// <summary>
        /// Each entry becomes one args child of the aielement named by aiName.
        /// </summary>
        public AutoFightVo[] autoFightArray;

        //进入场景的条件
        public SceneEnterConditionVo[] enterConditionArray;

        public GameScene()
		{
            
		}

        /// <summary>
        /// Creates a new root object named "GameScene" with no parent, id 0, and resId and name
        /// both set to "0".
        /// </summary>
        public static void CreateGameScene()
        {
            GameObject newObj = new GameObject("GameScene");
            GameScene scene = newObj.AddComponent<GameScene>();
            scene.id = 0;
            scene.resId = scene.id.ToString();
            scene.name = scene.id.ToString();
        }

        public void ExportMapData(bool isExport = true)
        {
            // The mapVo of each child map is regenerated even when isExport is false; in that case
            // only the file writing is skipped.
            GameMap[] mapArray = gameObject.GetComponentsInChildren<GameMap>();
            for (int i = 0; i < mapArray.Length; i++)
            {
                GameMap map = mapArray[i];
                map.mapVo = MapHeightGenerator.GenerateHeight(mapArray[i], isExport);
                // Special grids are built only when the height dictionary has at least one entry,
                // so an empty map keeps its previous mapSpecialGrid.
                if (map.mapVo != null && map.mapVo.m_terrainDicHeight.Count > 0)
                {
                    map.mapSpecialGrid = MapSpecialGrid.GenerateMapSpecialGrid(map);
                }

                if (isExport)
                {
                    if (null != map.mapVo)
                    {
                        Game.Brivotra.TerrainVo terrainVo = map.mapVo;
                        string dataFilePath = "Assets/Resources/Config/sceneData/" + map.heightDataId + ".bytes";
                        // The dense arrays use length as the row stride and hold length*width
                        // cells. CheckGameObjPos uses the same layout: a map of length 200 and
                        // width 150 needs 30000 cells.
                        int terrainLength = terrainVo.length * terrainVo.width;
                        terrainVo.m_terrainListHeight = new float[terrainLength];
                        terrainVo.m_mapTerrainValid = new bool[terrainLength];
                        terrainVo.m_terrainBlock = new int[terrainLength];

                        // Cells missing from the sparse dictionary keep height 0 and valid false,
                        // which is how absent terrain appears in the file.
                        foreach (KeyValuePair<int, float> kvp in terrainVo.m_terrainDicHeight)
                        {
                            terrainVo.m_terrainListHeight[kvp.Key] = kvp.Value;
                            terrainVo.m_mapTerrainValid[kvp.Key] = true;
                        }

                        if (map.mapSpecialGrid != null)
                        {
                            foreach (KeyValuePair<string, List<MapGrid>> kvp in map.mapSpecialGrid.specialGridDic)
                            {
                                List<MapGrid> gridList = kvp.Value;
                                // Only groups whose first grid has type 101 contribute. Every
                                // other cell keeps block 0.
                                if (gridList[0].type == 101) //阻挡
                                {
                                    foreach (MapGrid grid in gridList)
                                    {
                                        // y selects the row and x the column: with length 200,
                                        // grid (5,3) lands at 3*200+5 = 605.
                                        int gridIndex = terrainVo.length * grid.y + grid.x;
                                        terrainVo.m_terrainBlock[gridIndex] = grid.block;
                                    }
                                }
                            }
                        }

                        // The file name comes from heightDataId alone, so two maps with the same
                        // heightDataId write the same path and the later one overwrites the
                        // earlier.
                        MapHeightGenerator.Serialize<Game.Brivotra.TerrainVo>(terrainVo, dataFilePath);
                        Debugger.Log("----Export Map Height Data----: " + dataFilePath);
                    }
                }
            }
        }

		/// <summary>
		/// type and weatherType are written as integers, while star and strategy types use enum
		/// names.
		/// </summary>
		public override System.Xml.XmlElement MakeXML(System.Xml.XmlDocument xmlDoc)
		{
			int i;
			System.Xml.XmlElement xmlElement = xmlDoc.CreateElement("scene");
			xmlElement.SetAttribute("id", id.ToString());
			xmlElement.SetAttribute("name", name);
			xmlElement.SetAttribute("type", ((int)type).ToString());
			xmlElement.SetAttribute("resId", resId);
			xmlElement.SetAttribute("weatherType", ((int)weatherType).ToString());
            xmlElement.SetAttribute("naviType", naviType);
            
            // Star, custom and AI logic are emitted only for Single scenes; other scene types get
            // only the attributes and the map list.
            if (type == SceneType.Single)
            {
                //过关条件
                if (starArray.Length > 0)
                {
                    // All star entries share one scenelogic node named starstagelogic, one
                    // starelement child per entry.
                    System.Xml.XmlElement scenelogicNode = xmlDoc.CreateElement("scenelogic");
                    scenelogicNode.SetAttribute("name", "starstagelogic");

                    foreach (StarEvaluateVo starVo in starArray)
                    {
                        System.Xml.XmlElement starelementNode = xmlDoc.CreateElement("starelement");
                        // The element is named after the enum member and gets one args child per
                        // value: one for most types, four for hp.
                        starelementNode.SetAttribute("name", starVo.starType.ToString());
                        //combo
                        if (starVo.starType == StarEvaluateType.combo)
                        {
                            System.Xml.XmlElement newEle = xmlDoc.CreateElement("args");
                            newEle.SetAttribute("value", starVo.comboCount.ToString());
                            starelementNode.AppendChild(newEle);
                        }
                        //时间
                        else if (starVo.starType == StarEvaluateType.time)
                        {
                            System.Xml.XmlElement newEle = xmlDoc.CreateElement("args");
                            newEle.SetAttribute("value", (starVo.totalTime).ToString());
                            starelementNode.AppendChild(newEle);
                        }
                        //受伤
                        else if (starVo.starType == StarEvaluateType.hurtSuff)
                        {
                            System.Xml.XmlElement newEle = xmlDoc.CreateElement("args");
                            newEle.SetAttribute("value", starVo.hurtCount.ToString());
                            starelementNode.AppendChild(newEle);
                        }
                        //无损
                        else if (starVo.starType == StarEvaluateType.wholeCombo)
                        {
                            System.Xml.XmlElement newEle = xmlDoc.CreateElement("args");
                            newEle.SetAttribute("value", starVo.wholeComboCount.ToString());
                            starelementNode.AppendChild(newEle);
                        }
                        //血量
                        else if (starVo.starType == StarEvaluateType.hp)
                        {
                            System.Xml.XmlElement newEle = xmlDoc.CreateElement("args");
                            newEle.SetAttribute("value", starVo.spriteGroup.ToString());
                            System.Xml.XmlElement newEle2 = xmlDoc.CreateElement("args");
                            // The percentage is written as a fraction: hpPercentage 15 becomes
                            // "0.15".
                            newEle2.SetAttribute("value", (starVo.hpPercentage / 100.0f).ToString());
                            System.Xml.XmlElement newEle3 = xmlDoc.CreateElement("args");
                            newEle3.SetAttribute("value", starVo.isGetStar.ToString());
                            System.Xml.XmlElement newEle4 = xmlDoc.CreateElement("args");
                            newEle4.SetAttribute("value", starVo.monUid.ToString());

                            starelementNode.AppendChild(newEle);
                            starelementNode.AppendChild(newEle2);
                            starelementNode.AppendChild(newEle3);
                            starelementNode.AppendChild(newEle4);
                        }

                        scenelogicNode.AppendChild(starelementNode);
                    }

                    xmlElement.AppendChild(scenelogicNode);
                }

                //自定义逻辑
                if (playType != DungeonPlayType.Null)
                {
                    // This node holds a single strategy child whose attributes depend on playType.
                    System.Xml.XmlElement scenelogicSecNode = xmlDoc.CreateElement("scenelogic");
                    scenelogicSecNode.SetAttribute("name", "customLogic");

                    System.Xml.XmlElement strategyNode = xmlDoc.CreateElement("strategy");
                    // The type is the lower-cased enum name, so Boss becomes "boss". A play type
                    // without a branch below still gets a strategy with only this attribute.
                    strategyNode.SetAttribute("type", playType.ToString().ToLower());
                    if (playType == DungeonPlayType.Boss)
                    {
                        strategyNode.SetAttribute("monId", bossUid.ToString());
                        strategyNode.SetAttribute("monHpCount", bossHpPhase.ToString());
                        strategyNode.SetAttribute("limitTime", limitTime.ToString());
                    }
                    else if (playType == DungeonPlayType.Extinct)
                    {
                        strategyNode.SetAttribute("monListId", extinctMonUidList);
                        strategyNode.SetAttribute("limitTime", limitTime.ToString());
                    }
                    else if (playType == DungeonPlayType.Guard)
                    {
                        strategyNode.SetAttribute("guardId", guardUid.ToString());
                        strategyNode.SetAttribute("monId", guardMonUid.ToString());
                        strategyNode.SetAttribute("monHpCount", guardHpPhase.ToString());
                        strategyNode.SetAttribute("monListId", guardMonUidList.ToString());
                    }
                    else if (playType == DungeonPlayType.Escort)
                    {
                        strategyNode.SetAttribute("monId", escortMonUid.ToString());
                        strategyNode.SetAttribute("monListId", escortMonUidList);
                        strategyNode.SetAttribute("limitTime", limitTime.ToString());
                    }
                    else if (playType == DungeonPlayType.Solo)
                    {
                        strategyNode.SetAttribute("args", soloArgs.ToString());
                    }
                    else if (playType == DungeonPlayType.Moba)
                    {
                        strategyNode.SetAttribute("monJusticeId", mobaJusticeUid.ToString());
                        strategyNode.SetAttribute("monEvilId", mobaEvilUid.ToString());
                        strategyNode.SetAttribute("limitTime", limitTime.ToString());
                    }

                    scenelogicSecNode.AppendChild(strategyNode);
                    xmlElement.AppendChild(scenelogicSecNode);
                }

                if (autoFightArray.Length > 0)
                {
                    //AI逻辑
                    System.Xml.XmlElement scenelogicThirdNode = xmlDoc.CreateElement("scenelogic");
                    // The node is appended before its attributes and children are set. XmlElement
                    // is a reference, so the later changes still show in the output.
                    xmlElement.AppendChild(scenelogicThirdNode);
                    scenelogicThirdNode.SetAttribute("name", "sceneaiLogic");

                    System.Xml.XmlElement aielementNode = xmlDoc.CreateElement("aielement");
                    scenelogicThirdNode.AppendChild(aielementNode);
                    aielementNode.SetAttribute("name", aiName);

                    foreach (AutoFightVo autoFightVo in autoFightArray)
                    {
                        // Each pair becomes an args element with name and value attributes.
                        System.Xml.XmlElement newEle = xmlDoc.CreateElement("args");
                        aielementNode.AppendChild(newEle);
                        newEle.SetAttribute("name", autoFightVo.param);
                        newEle.SetAttribute("value", autoFightVo.value);
                    }
                }

            }

            //地图列表
            System.Xml.XmlElement subXmlElement = xmlDoc.CreateElement("mapList");
            // mapList is written even when no child map exists, in which case it stays empty.
            // Otherwise it holds each child map's own XML in GetComponentsInChildren order.
            xmlElement.AppendChild(subXmlElement);

			//map
			GameMap[] mapArray = gameObject.GetComponentsInChildren<GameMap>();
			for (i = 0; i < mapArray.Length; i ++)
			{
				subXmlElement.AppendChild(mapArray[i].MakeXML(xmlDoc));
			}

			return xmlElement;
		}

        /// <summary>
        /// Returns a count of active T components under the scene, not a maximum plus one. A caller
        /// that has already placed its new component under the scene therefore gets a count that
        /// includes itself: three monsters, one just added, give 3. One is subtracted for GameMap.
        /// The count does not look at uids already assigned; CheckRepeatID detects equal numbers
        /// and AllocateUID renumbers.
        /// </summary>
        public int CreateUid<T>() where T : Component
        {
            T[] monsterArray = gameObject.GetComponentsInChildren<T>();
            if (typeof(T) == typeof(GameMap)) //地图从resID获取 不会以EditeObject出现在场景
            {
                return monsterArray.Length - 1;
            }
            else
            {
                return monsterArray.Length;
            }
        }

        //重新分配UID
        public void AllocateUID()
        {
            // Each kind is numbered 1..n in GetComponentsInChildren order, and object names are
            // rebuilt in the patterns the Create methods use. Components on inactive objects are
            // not returned and keep their numbers. Maps, segments and map elements are not
            // renumbered. Fields that store other objects' uids, such as bossUid or a portal's
            // toUid, are left unchanged.
            int i;
            //怪物列表
            GameMonster[] monsterArray = gameObject.GetComponentsInChildren<GameMonster>();
            for (i = 0; i < monsterArray.Length; i++)
            {
                GameMonster monsterNode = monsterArray[i];
                monsterNode.uid = i + 1;
                // Example: the second monster found, with id 1002, becomes uid 2 and is named
                // "Monster1002_2".
                monsterNode.gameObject.name = "Monster" + monsterNode.id + "_" + monsterNode.uid;
            }

            //NPC列表
            GameNpc[] npcArray = gameObject.GetComponentsInChildren<GameNpc>();
            for (i = 0; i < npcArray.Length; i++)
            {
                GameNpc npcNode = npcArray[i];
                npcNode.uid = i + 1;
                npcNode.gameObject.name = "Npc" + npcNode.id + "_" + npcNode.uid;
            }

            //传送点列表
            GamePortal[] portalArray = gameObject.GetComponentsInChildren<GamePortal>();
            for (i = 0; i < portalArray.Length; i++)
            {
                GamePortal portalNode = portalArray[i];
                portalNode.uid = i + 1;
                portalNode.gameObject.name = "Portal_" + portalNode.uid;
            }

            //分支条件逻辑列表
            SegmentCondition[] segConditionArray = gameObject.GetComponentsInChildren<SegmentCondition>();
            for (i = 0; i < segConditionArray.Length; i++)
            {
                SegmentCondition condtionNode = segConditionArray[i];
                // Segment nodes are renumbered through id, since they have no uid field here.
                condtionNode.id = i + 1;
                condtionNode.gameObject.name = "SegmentCondition_" + condtionNode.id;
            }

            //剧情执行逻辑列表
            SegmentExecution[] segExecutionArray = gameObject.GetComponentsInChildren<SegmentExecution>();
            for (i = 0; i < segExecutionArray.Length; i++)
            {
                SegmentExecution executionNode = segExecutionArray[i];
                executionNode.id = i + 1;
                executionNode.gameObject.name = "SegmentExecution_" + executionNode.id;
            }

            //终节点列表
            SegmentTerminal[] segTerminalArray = gameObject.GetComponentsInChildren<SegmentTerminal>();
            for (i = 0; i < segTerminalArray.Length; i++)
            {
                SegmentTerminal terminalNode = segTerminalArray[i];
                terminalNode.id = i + 1;
                terminalNode.gameObject.name = "SegmentTerminal_" + terminalNode.id;
            }
        }

        /// <summary>
        /// Acts as a set insert: returns true if value was already recorded, otherwise records it
        /// and returns false, so a second 7 returns true.
        /// </summary>
        bool CheckListValue(List<int> list, int value, string tag)
        {
            if (list.Contains(value))
            {
                return true;
            }
            else
            {
                list.Add(value);
                return false;
            }
        }

        /// <summary>
        /// 检查配置id重复
        /// </summary>
        /// <returns></returns>
        public bool CheckRepeatID()
        {
            // The list is cleared before each kind, so the same number may appear in two kinds,
            // and the first repeat within a kind returns true. Maps, segments, segment nodes and
            // map elements are compared by id, while monsters, NPCs and portals are compared by
            // uid. Example: monster uids 1, 2, 2 return true at the third monster.
            List<int> valueList = new List<int>();

            //地图列表
            valueList.Clear();
            GameMap[] mapArray = gameObject.GetComponentsInChildren<GameMap>();
            for (int i = 0; i < mapArray.Length; i++)
            {
                GameMap segMap = mapArray[i];
                if (CheckListValue(valueList, segMap.id, "GameMap"))
                {
                    return true;
                }
            }

            //分支定义列表
            valueList.Clear();
            Segment[] segArray = gameObject.GetComponentsInChildren<Segment>();
            for (int i = 0; i < segArray.Length; i++)
            {
                Segment segNode = segArray[i];
                if (CheckListValue(valueList, segNode.id, "Segment"))
                {
                    return true;
                }
            }

            //分支条件逻辑列表
            valueList.Clear();
            SegmentCondition[] segConditionArray = gameObject.GetComponentsInChildren<SegmentCondition>();
            for (int i = 0; i < segConditionArray.Length; i++)
            {
                SegmentCondition segConditionNode = segConditionArray[i];
                if (CheckListValue(valueList, segConditionNode.id, "SegmentCondition"))
                {
                    return true;
                }
            }

            //剧情执行逻辑列表
            valueList.Clear();
            SegmentExecution[] segExecutionArray = gameObject.GetComponentsInChildren<SegmentExecution>();
            for (int i = 0; i < segExecutionArray.Length; i++)
            {
                SegmentExecution segExecutionNode = segExecutionArray[i];
                if (CheckListValue(valueList, segExecutionNode.id, "SegmentExecution"))
                {
                    return true;
                }
            }

            //终节点列表
            valueList.Clear();
            SegmentTerminal[] segTerminalArray = gameObject.GetComponentsInChildren<SegmentTerminal>();
            for (int i = 0; i < segTerminalArray.Length; i++)
            {
                SegmentTerminal segTerminalNode = segTerminalArray[i];
                if (CheckListValue(valueList, segTerminalNode.id, "SegmentTerminal"))
                {
                    return true;
                }
            }

            //地图装饰列表
            valueList.Clear();
            MapElement[] mapEleArray = gameObject.GetComponentsInChildren<MapElement>();
            for (int i = 0; i < mapEleArray.Length; i++)
            {
                MapElement mapEleNode = mapEleArray[i];
                if (CheckListValue(valueList, mapEleNode.id, "MapElement"))
                {
                    return true;
                }
            }

            //怪物列表
            valueList.Clear();
            GameMonster[] monsterArray = gameObject.GetComponentsInChildren<GameMonster>();
            for (int i = 0; i < monsterArray.Length; i++)
            {
                GameMonster monsterNode = monsterArray[i];
                if (CheckListValue(valueList, monsterNode.uid, "GameMonster"))
                {
                    return true;
                }
            }

            //NPC列表
            valueList.Clear();
            GameNpc[] npcArray = gameObject.GetComponentsInChildren<GameNpc>();
            for (int i = 0; i < npcArray.Length; i++)
            {
                GameNpc npcNode = npcArray[i];
                if (CheckListValue(valueList, npcNode.uid, "GameNpc"))
                {
                    return true;
                }
            }

            //传送点列表
            valueList.Clear();
            GamePortal[] portalArray = gameObject.GetComponentsInChildren<GamePortal>();
            for (int i = 0; i < portalArray.Length; i++)
            {
                GamePortal portalNode = portalArray[i];
                if (CheckListValue(valueList, portalNode.uid, "GamePortal"))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 检测 对象位置正确
        /// </summary>
        public bool CheckGameObjPos()
        {
            // Returns true when any monster or NPC stands where its map lacks height data. Portals
            // are not tested.
            int gridX;
            int gridZ;

            //怪物列表
            GameMonster[] monsterArray = gameObject.GetComponentsInChildren<GameMonster>();
            for (int i = 0; i < monsterArray.Length; i++)
            {
                GameMonster monsterNode = monsterArray[i];
                // The cell comes from x/z relative to the map origin.
                gridX = (int)((monsterNode.gameObject.transform.position.x - monsterNode.map.gameObject.transform.position.x) / GameMap.cellSize);
                gridZ = (int)((monsterNode.gameObject.transform.position.z - monsterNode.map.gameObject.transform.position.z) / GameMap.cellSize);
                // mapVo is read with no null check, so each object's map must already have height
                // data.
                Game.Brivotra.TerrainVo terrainVo = monsterNode.map.mapVo;

                // The object's cell and its right, upper and upper-right neighbours must all have
                // height entries. Example with cellSize 1 and length 200: offset (10.7, 3.2) gives
                // cell (10,3) and indices 610, 611, 810 and 811. The int cast truncates toward
                // zero, so offsets between -1 and 0 also land in row or column 0.
                int gridIndex = gridZ * terrainVo.length + gridX;
                int gridIndexRight = gridIndex + 1;
                int gridIndexUp = (gridZ + 1) * terrainVo.length + gridX;
                int gridIndexRightUp = gridIndexUp + 1;

                if (!terrainVo.m_terrainDicHeight.ContainsKey(gridIndex) || !terrainVo.m_terrainDicHeight.ContainsKey(gridIndexRight)
                    || !terrainVo.m_terrainDicHeight.ContainsKey(gridIndexUp) || !terrainVo.m_terrainDicHeight.ContainsKey(gridIndexRightUp))
                {
                    return true;
                }
            }

            //NPC列表
            GameNpc[] npcArray = gameObject.GetComponentsInChildren<GameNpc>();
            for (int i = 0; i < npcArray.Length; i++)
            {
                GameNpc npcNode = npcArray[i];
                // Same test as for monsters, using each NPC's own map.
                gridX = (int)((npcNode.gameObject.transform.position.x - npcNode.map.gameObject.transform.position.x) / GameMap.cellSize);
                gridZ = (int)((npcNode.gameObject.transform.position.z - npcNode.map.gameObject.transform.position.z) / GameMap.cellSize);
                Game.Brivotra.TerrainVo terrainVo = npcNode.map.mapVo;

                int gridIndex = gridZ * terrainVo.length + gridX;
                int gridIndexRight = gridIndex + 1;
                int gridIndexUp = (gridZ + 1) * terrainVo.length + gridX;
                int gridIndexRightUp = gridIndexUp + 1;

                if (!terrainVo.m_terrainDicHeight.ContainsKey(gridIndex) || !terrainVo.m_terrainDicHeight.ContainsKey(gridIndexRight)
                     || !terrainVo.m_terrainDicHeight.ContainsKey(gridIndexUp) || !terrainVo.m_terrainDicHeight.ContainsKey(gridIndexRightUp))
                {
                    return true;
                }
            }

            return false;
        }

        //检查地图大小越界
        public bool CheckMapSizeLimit()
        {
            GameMap[] mapArray = gameObject.GetComponentsInChildren<GameMap>();
            for (int i = 0; i < mapArray.Length; i++)
            {
                GameMap map = mapArray[i];
                // A map fails if either dimension is over 700; exactly 700 passes.
                if (map.mapVo.length > 700
                    || map.mapVo.width > 700)
                {
                    return true;
                }
            }
            return false;
        }

        //检查存在为NULL的地图高度数据
        public bool CheckNullHeightData()
        {
            GameMap[] mapArray = gameObject.GetComponentsInChildren<GameMap>();
            for (int i = 0; i < mapArray.Length; i++)
            {
                GameMap map = mapArray[i];
                // True once any child map has no mapVo, for example when height generation in
                // ExportMapData returned null.
                if (null == map.mapVo)
                {
                    return true;
                }
            }
            return false;
        }

        //检查存在为NULL的地图高度文件
        public bool CheckNullHeightDataPrefab()
        {
            GameMap[] mapArray = gameObject.GetComponentsInChildren<GameMap>();
            for (int i = 0; i < mapArray.Length; i++)
            {
                GameMap map = mapArray[i];
                // Checks heightData, a field separate from mapVo, on each child map.
                if (null == map.heightData)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
