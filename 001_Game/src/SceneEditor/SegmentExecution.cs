/*
 * Scene-editor component for one segment execution step: a single type field picks which group of
 * public fields matters, and MakeXML writes that group as child elements of an execution element
 * carrying id and type attributes. CreateSegmentExecution spawns the component on a new child
 * object and gives it a uid from the scene. Monster-wave steps also embed the XML of each
 * GameMonster found in their hierarchy, so the objects under this one are part of the exported
 * data.
 */
using UnityEngine;
using System.Xml;
namespace SceneEditor
{
    /// <summary>
    /// 驱动类
    /// </summary>
    public class SegmentExecution : GameExportElement
    {
        /// <summary>
        /// Its enum name, not its numeric value, is both the exported type attribute and the key
        /// MakeXML matches on.
        /// </summary>
        public ExecutionType type;
        //--------------刷怪
        public float interval;
        public MonsterRefreshType refreshType;
        //--------------屏障
        public string lineName;
        //--------------摄像机移动
        public float goSpeed;
        public float backSpeed;
        public Vector3 destPos;
        public Vector3 destForward;
        //--------------地图动画
        public string mapActionName;
        /// <summary>
        /// delay, duration, range, direction and times are all written for mapAction steps under
        /// their own field names.
        /// </summary>
        public float delay;
        public float duration;
        public float range;
        public int direction;
        /// <summary>
        /// Defaults to 1, so a map action exported without editing still has a times value of 1.
        /// </summary>
        public int times = 1  ;
        //--------------地图移动
        public MapRouteType mapRouteType = MapRouteType.line;
        public int sampleNum;
        public MapMoveType mapMoveType;
        public float speed;
        public float acceleratedSpeed;
        public string mapRouteName;
        //--------------骨骼摄像机
        public int skeCamMonsterUid;
        public string boneName;
        public float moveSpeed;
        public string skeletonActionName;
        //--------------showbosshp
        public int bossHpMonsterUid;
        public string showType;
        public int hpCount;
        //--------------摄像机坐标
        public Vector3 cameraDestPos;
        public float cameraMoveSpeed;
        public float cameraAngularSpeed;
        //--------------展示剧情
        public int dramaId;
        public float dramaDelay;
        //--------------通知可以放技能
        public SegmentSpriteGroupType spriteGroupType;
        public int monsterUid;
        public int monsterSkillId;
        /// <summary>
        /// Read only when spriteGroupType is not Monster; each entry contributes its career as an
        /// integer and its skillId.
        /// </summary>
        public SegmentAnimation[] playerSkillArray;
        //--------------方向提示
        public Vector3 directionPoint;
        public string tipsResId;
        //--------------新手引导事件
        public string newbieEvent;
        public string newbieParam;
        //--------------慢动作
        public float slowMotionSpeed;
        //--------------激活或不激活触发器
        public string triggerName;
        /// <summary>
        /// Exported as its integer value, unlike most enum fields here, which export their names.
        /// </summary>
        public TriggerState triggerState = TriggerState.Active;

        /// <summary>
        /// Creates an unnamed object under parent, adds this component, takes a fresh uid from the
        /// component's scene and uses it both as id and in the object name, e.g. uid 5 gives
        /// SegmentExecution_5.
        /// </summary>
        public static void CreateSegmentExecution(GameObject parent)
        {
            GameObject go = new GameObject();
            go.transform.parent = parent.transform;

            SegmentExecution seg = go.AddComponent<SegmentExecution>();

            int uid = seg.scene.CreateUid<SegmentExecution>();
            go.name = "SegmentExecution" + "_" + uid;
            seg.id = uid;
        }
        /// <summary>
        /// Builds one execution element through an if/else chain on the type name; a type with no
        /// matching branch, or dungeonEnd, produces only the id and type attributes.
        /// </summary>
        public override XmlElement MakeXML(XmlDocument xmlDoc)
        {
            XmlElement executionXE = xmlDoc.CreateElement("execution");
            // id is the value CreateSegmentExecution stored from the scene uid.
            executionXE.SetAttribute("id", id.ToString());
            executionXE.SetAttribute("type", type.ToString());

            //出怪节点
            if (type.ToString() == "monsterWave")
            {
                XmlElement intervalXE = xmlDoc.CreateElement("interval");
                intervalXE.InnerText = interval.ToString();
                executionXE.AppendChild(intervalXE);

                XmlElement refreshTypeXE = xmlDoc.CreateElement("refreshType");
                // Cast to int so the refresh type is written as a number rather than its name.
                refreshTypeXE.InnerText =  ((int) refreshType).ToString();
                executionXE.AppendChild(refreshTypeXE);
                // Includes monsters on this object and nested at any depth below it, in
                // GetComponentsInChildren order, each serialising itself.
                foreach (GameMonster monster in gameObject.GetComponentsInChildren<GameMonster>())
                {
                    executionXE.AppendChild(monster.MakeXML(xmlDoc));
                }
            }
            //屏障节点
            else if (type.ToString() == "barrier")
            {
                XmlElement lineNameXE = xmlDoc.CreateElement("lineName");
                lineNameXE.InnerText = lineName.ToString();
                executionXE.AppendChild(lineNameXE);
            }
            //相机移动
            else if (type.ToString() == "cameraMove")
            {
                XmlElement goSpeedXE = xmlDoc.CreateElement("goSpeed");
                goSpeedXE.InnerText = goSpeed.ToString();
                executionXE.AppendChild(goSpeedXE);

                XmlElement backSpeedXE = xmlDoc.CreateElement("backSpeed");
                backSpeedXE.InnerText = backSpeed.ToString();
                executionXE.AppendChild(backSpeedXE);

                XmlElement destPosXE = xmlDoc.CreateElement("destPos");
                // Vectors are written as comma-separated components, e.g. (1, 2.5, 0) becomes
                // 1,2.5,0.
                string destPosValue = string.Format("{0},{1},{2}", destPos.x, destPos.y, destPos.z);
                destPosXE.InnerText = destPosValue;
                executionXE.AppendChild(destPosXE);

                XmlElement destForwardXE = xmlDoc.CreateElement("destForward");
                // destForward holds Euler angles; a temporary object converts them to a forward
                // direction, so (0, 90, 0) exports roughly 1,0,0, and DestroyImmediate removes the
                // helper so export leaves no extra object in the scene.
                GameObject tmpGo = new GameObject();
                tmpGo.transform.rotation = Quaternion.Euler(destForward);
                Vector3 tmpForward = tmpGo.transform.forward;
                string destForwardValue = string.Format("{0},{1},{2}", tmpForward.x, tmpForward.y, tmpForward.z);
                DestroyImmediate(tmpGo);
                destForwardXE.InnerText = destForwardValue;
                executionXE.AppendChild(destForwardXE);
            }
            //地图动画
            else if (type.ToString() == "mapAction")
            {
                XmlElement mapActionNameXE = xmlDoc.CreateElement("mapActionName");
                mapActionNameXE.InnerText = mapActionName.ToString();
                executionXE.AppendChild(mapActionNameXE);

                XmlElement delayXE = xmlDoc.CreateElement("delay");
                delayXE.InnerText = delay.ToString();
                executionXE.AppendChild(delayXE);

                XmlElement durationXE = xmlDoc.CreateElement("duration");
                durationXE.InnerText = duration.ToString();
                executionXE.AppendChild(durationXE);

                XmlElement rangeXE = xmlDoc.CreateElement("range");
                rangeXE.InnerText = range.ToString();
                executionXE.AppendChild(rangeXE);

                XmlElement directionXE = xmlDoc.CreateElement("direction");
                directionXE.InnerText = direction.ToString();
                executionXE.AppendChild(directionXE);

                XmlElement timesXE = xmlDoc.CreateElement("times");
                timesXE.InnerText = times.ToString();
                executionXE.AppendChild(timesXE);
            }
            //地图移动
            else if (type.ToString() == "mapRoute")
            {
                XmlElement mapRouteTypeXE = xmlDoc.CreateElement("mapRouteType");
                // Written as the enum name, whereas refreshType above is written as a number.
                mapRouteTypeXE.InnerText = mapRouteType.ToString();
                executionXE.AppendChild(mapRouteTypeXE);

                XmlElement sampleNumXE = xmlDoc.CreateElement("sampleNum");
                sampleNumXE.InnerText = sampleNum.ToString();
                executionXE.AppendChild(sampleNumXE);

                XmlElement mapMoveTypeXE = xmlDoc.CreateElement("mapMoveType");
                mapMoveTypeXE.InnerText = mapMoveType.ToString();
                executionXE.AppendChild(mapMoveTypeXE);

                XmlElement speedXE = xmlDoc.CreateElement("speed");
                speedXE.InnerText = speed.ToString();
                executionXE.AppendChild(speedXE);

                XmlElement acceleratedSpeedXE = xmlDoc.CreateElement("acceleratedSpeed");
                acceleratedSpeedXE.InnerText = acceleratedSpeed.ToString();
                executionXE.AppendChild(acceleratedSpeedXE);

                XmlElement mapRouteNameXE = xmlDoc.CreateElement("mapRouteName");
                mapRouteNameXE.InnerText = mapRouteName.ToString();
                executionXE.AppendChild(mapRouteNameXE);
            }
            //骨骼摄像机
            else if (type.ToString() == "skeletonCamera")
            {
                // Element name monsterUid, but the value comes from skeCamMonsterUid.
                XmlElement monsterUidXE = xmlDoc.CreateElement("monsterUid");
                monsterUidXE.InnerText = skeCamMonsterUid.ToString();
                executionXE.AppendChild(monsterUidXE);

                XmlElement boneNameXE = xmlDoc.CreateElement("boneName");
                boneNameXE.InnerText = boneName.ToString();
                executionXE.AppendChild(boneNameXE);

                XmlElement moveSpeedXE = xmlDoc.CreateElement("moveSpeed");
                moveSpeedXE.InnerText = moveSpeed.ToString();
                executionXE.AppendChild(moveSpeedXE);

                XmlElement skeletonActionNameXE = xmlDoc.CreateElement("skeletonActionName");
                skeletonActionNameXE.InnerText = skeletonActionName.ToString();
                executionXE.AppendChild(skeletonActionNameXE);
            }
            //bosshp
            else if (type.ToString() == "showBossHp")
            {
                // Same monsterUid element name, filled from bossHpMonsterUid.
                XmlElement monsterUidXE = xmlDoc.CreateElement("monsterUid");
                monsterUidXE.InnerText = bossHpMonsterUid.ToString();
                executionXE.AppendChild(monsterUidXE);

                XmlElement showTypeXE = xmlDoc.CreateElement("showType");
                showTypeXE.InnerText = showType.ToString();
                executionXE.AppendChild(showTypeXE);

                XmlElement hpCountXE = xmlDoc.CreateElement("hpCount");
                hpCountXE.InnerText = hpCount.ToString();
                executionXE.AppendChild(hpCountXE);
            }
            //摄像机坐标
            else if (type.ToString() == "cameraPos")
            {
                // Shares the destPos element name with cameraMove but writes the position as
                // given, with no Euler conversion.
                XmlElement destPosXE = xmlDoc.CreateElement("destPos");
                string tmpValue = string.Format("{0},{1},{2}", cameraDestPos.x, cameraDestPos.y, cameraDestPos.z);
                destPosXE.InnerText = tmpValue.ToString();
                executionXE.AppendChild(destPosXE);

                XmlElement moveSpeedXE = xmlDoc.CreateElement("moveSpeed");
                moveSpeedXE.InnerText = cameraMoveSpeed.ToString();
                executionXE.AppendChild(moveSpeedXE);

                XmlElement angularSpeedXE = xmlDoc.CreateElement("angularSpeed");
                angularSpeedXE.InnerText = cameraAngularSpeed.ToString();
                executionXE.AppendChild(angularSpeedXE);
            }
            //展示剧情
            else if (type.ToString() == "drama")
            {
                XmlElement dramaIdXE = xmlDoc.CreateElement("dramaId");
                dramaIdXE.InnerText = dramaId.ToString();
                executionXE.AppendChild(dramaIdXE);

                // The drama delay is written under the plain name delay, matching the mapAction
                // branch.
                XmlElement dramaDelayXE = xmlDoc.CreateElement("delay");
                dramaDelayXE.InnerText = dramaDelay.ToString();
                executionXE.AppendChild(dramaDelayXE);
            }
            //通知开启关卡
            else if (type.ToString() == "dungeonEnd")
            {

            }
            //通知可以放技能
            else if (type.ToString() == "spriteSkill")
            {
                XmlElement spriteGroupXE = xmlDoc.CreateElement("spriteGroup");
                spriteGroupXE.InnerText = spriteGroupType.ToString();
                executionXE.AppendChild(spriteGroupXE);
                // Monster steps export a single uid and skill id; any other group exports the
                // whole playerSkillArray instead.
                if (spriteGroupType == SegmentSpriteGroupType.Monster)
                {
                    XmlElement monsterUidXE = xmlDoc.CreateElement("monsterUid");
                    monsterUidXE.InnerText = monsterUid.ToString();
                    executionXE.AppendChild(monsterUidXE);

                    XmlElement monsterSkillIdXE = xmlDoc.CreateElement("monsterSkillId");
                    monsterSkillIdXE.InnerText = monsterSkillId.ToString();
                    executionXE.AppendChild(monsterSkillIdXE);
                }
                else
                {
                    // Joins entries as career,skillId pairs separated by semicolons, then drops
                    // the trailing semicolon: careers 1 and 2 with skills 101 and 202 give
                    // 1,101;2,202. An empty array yields an empty string and the length check
                    // skips the Substring.
                    string playerSkillValue = string.Empty;
                    foreach (SegmentAnimation obj in playerSkillArray)
                    {
                        playerSkillValue += (int)obj.career + "," + obj.skillId + ";";
                    }
                    if (playerSkillValue.Length > 0)
                        playerSkillValue = playerSkillValue.Substring(0, playerSkillValue.Length - 1);
                    XmlElement playerSkillXE = xmlDoc.CreateElement("playerSkill");
                    playerSkillXE.InnerText = playerSkillValue.ToString();
                    executionXE.AppendChild(playerSkillXE);
                }

            }
            else if(type.ToString() == "directionTips")
            {
                XmlElement directionPointXE = xmlDoc.CreateElement("directionPoint");
                // Writes x,z only, e.g. (4, 0, -2) becomes 4,-2.
                string tmpValue = string.Format("{0},{1}", directionPoint.x, directionPoint.z);
                directionPointXE.InnerText = tmpValue.ToString();
                executionXE.AppendChild(directionPointXE);

                XmlElement tipsResXE = xmlDoc.CreateElement("resId");
                tipsResXE.InnerText = tipsResId.ToString();
                executionXE.AppendChild(tipsResXE);
            }
            else if (type.ToString() == "newbieEvent")
            {
                XmlElement newbieEventXE = xmlDoc.CreateElement("newbieEvent");
                newbieEventXE.InnerText = newbieEvent.ToString();
                executionXE.AppendChild(newbieEventXE);

                XmlElement newbieParamXE = xmlDoc.CreateElement("newbieParam");
                newbieParamXE.InnerText = newbieParam.ToString();
                executionXE.AppendChild(newbieParamXE);
            }
            else if (type.ToString() == "slowMotion")
            {
                // Uses the element name speed, the same as the mapRoute branch, filled from
                // slowMotionSpeed.
                XmlElement speedXE = xmlDoc.CreateElement("speed");
                speedXE.InnerText = slowMotionSpeed.ToString();
                executionXE.AppendChild(speedXE);
            }
            else if(type.ToString() == "activeTrigger")
            {
                XmlElement nameXE = xmlDoc.CreateElement("name");
                // Assigned directly, without the ToString call the other string fields get.
                nameXE.InnerText = triggerName;
                executionXE.AppendChild(nameXE);
                XmlElement stateXE = xmlDoc.CreateElement("state");
                stateXE.InnerText = ((int) triggerState).ToString();
                executionXE.AppendChild(stateXE);
            }

            // The element is returned unattached; the caller decides where it goes in xmlDoc.
            return executionXE;
        }
    }
}
