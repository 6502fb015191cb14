/*
 * Scene-editor component describing how a segment ends: its type picks which fields MakeXML writes
 * under a terminal element with id and type attributes. CreateSegmentTerminal adds it on a new
 * child object with a scene-issued uid. For spriteDead ends with no explicit monster list, the
 * list is gathered from monsters under this object's parent.
 */
using UnityEngine;
using System.Xml;

namespace SceneEditor
{
    public class SegmentTerminal : GameExportElement
    {
	    public TerminalType type;
	    public float time;
	    //---------sprite dead
        public SpriteGroupType spriteGroup = SpriteGroupType.Monster;
	    /// <summary>
	    /// Comma-separated monster uids; left empty, MakeXML fills it from the surrounding
	    /// hierarchy instead.
	    /// </summary>
	    public string monsterDead = string.Empty;
	    public string segmentId;
	    public float delay;
	    //-----------trigger
	    public string triggerName;
	    public static void CreateSegmentTerminal(GameObject parent)
	    {
		    GameObject go = new GameObject();
		    go.transform.parent=parent.transform;
		    SegmentTerminal seg =go.AddComponent<SegmentTerminal>();
		    // Same pattern as the execution creator: uid 3 names the object SegmentTerminal_3 and
		    // becomes its id.
		    int uid = seg.scene.CreateUid<SegmentTerminal>();
		    go.name = "SegmentTerminal"+"_"+uid;
		    seg.id = uid;
	    }
	    public override XmlElement MakeXML(XmlDocument xmlDoc)
        {
            XmlElement terminalXE = xmlDoc.CreateElement("terminal");
            terminalXE.SetAttribute("id", id.ToString());
            terminalXE.SetAttribute("type", type.ToString());

            //精灵死亡类型终止节点
            if (type.ToString() == "spriteDead")
            {
                XmlElement spriteGroupXE = xmlDoc.CreateElement("spriteGroup");
                spriteGroupXE.InnerText = spriteGroup.ToString();
                terminalXE.AppendChild(spriteGroupXE);

                string tmpMonsterDead = monsterDead;
                if (monsterDead == string.Empty)
                {
                    // Searches from the parent, so monsters anywhere under the enclosing object
                    // count, not only those under this one.
                    GameMonster[] monsters = gameObject.transform.parent.GetComponentsInChildren<GameMonster>();
                    for(int i = 0;i< monsters.Length;i++)
                    {
                        // Commas go after every uid but the last: uids 3, 7 and 9 give 3,7,9; no
                        // monsters leaves the string empty.
                        if (i != monsters.Length-1)
                        {
                            tmpMonsterDead = tmpMonsterDead + monsters[i].uid + ",";
                        }
                        else
                        {
                            tmpMonsterDead += monsters[i].uid;
                        }
                    }
                }
                XmlElement monsterDeadXE = xmlDoc.CreateElement("monsterDead");
                monsterDeadXE.InnerText = tmpMonsterDead.ToString();
                terminalXE.AppendChild(monsterDeadXE);
            }
            //时间类型终止节点
            else if (type.ToString() == "time")
            {
                // The time value is written under the generic element name value.
                XmlElement timeXE = xmlDoc.CreateElement("value");
                timeXE.InnerText = time.ToString();
                terminalXE.AppendChild(timeXE);
            }
            else if(type.ToString() == "segmentBegin" || type.ToString() == "segmentEnd")
            {
                // Both segmentBegin and segmentEnd ends export the referenced segment id and a
                // delay.
                XmlElement segmentIdXE = xmlDoc.CreateElement("segmentId");
                // Text set after appending still reaches the output, since the appended element is
                // the same object.
                terminalXE.AppendChild(segmentIdXE);
                segmentIdXE.InnerText = segmentId;

                XmlElement delayXE = xmlDoc.CreateElement("delay");
                terminalXE.AppendChild(delayXE);
                delayXE.InnerText = delay.ToString();
            }
            else if(type.ToString() == "trigger")
            {
                XmlElement triggerNameXE = xmlDoc.CreateElement("triggerName");
                triggerNameXE.InnerText = triggerName.ToString();
                terminalXE.AppendChild(triggerNameXE);

            }

            return terminalXE;
        }

    }

}
