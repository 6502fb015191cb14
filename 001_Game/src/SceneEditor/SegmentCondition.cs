/*
 * SegmentCondition is an exportable component that describes one condition of a segment.
 * CreateSegmentCondition adds it on a new child of the given parent and takes both the name suffix
 * and the id from the scene's CreateUid for this type. MakeXML always writes id and type, then
 * adds only the fields that belong to that type. The public fields hold values for every type, and
 * those unrelated to the current type are ignored on export.
 */
using UnityEngine;
using System.Xml;

namespace SceneEditor 
{
    public class SegmentCondition : GameExportElement 
    {
        /// <summary>
        /// Its name, not its numeric value, selects the branch in MakeXML.
        /// </summary>
        public ConditionType type;
        /// <summary>
        /// Read only for spriteDead conditions; defaults to Monster.
        /// </summary>
        public SpriteGroupType spriteGroup = SpriteGroupType.Monster;
        public string triggerName;
        public string segmentId;
        /// <summary>
        /// Exported for segmentBegin, segmentEnd, beginDelay and dramaEnd.
        /// </summary>
        public float delay;
        public int monEventUid;
        public string monEvent;
        public string monDeadUid;
        public int dramaId;

        public SegmentCondition()
        {
        }

        public static void CreateSegmentCondition(GameObject parent)
        {
            GameObject condObj = new GameObject();
            condObj.transform.parent = parent.transform;
            SegmentCondition segCondition = condObj.AddComponent<SegmentCondition>();
            int uid = segCondition.scene.CreateUid<SegmentCondition>();
            condObj.name = "SegmentCondition_" + uid;
            segCondition.id = uid;
        }

        /// <summary>
        /// Branches compare the enum name as a string, so a ConditionType member with any other
        /// name exports only id and type. Example: a spriteDead condition yields a condition node
        /// with spriteGroup and monsterUid children.
        /// </summary>
        public override XmlElement MakeXML(XmlDocument xmlDoc)
        {
            XmlElement conditionElement = xmlDoc.CreateElement("condition");
            conditionElement.SetAttribute("id", id.ToString());
            conditionElement.SetAttribute("type", type.ToString());

            if (type.ToString() == "trigger")
            {
                XmlElement triggerNameElement = xmlDoc.CreateElement("triggerName");
                conditionElement.AppendChild(triggerNameElement);
                triggerNameElement.InnerText = triggerName.ToString();
            }
            else if (type.ToString() == "segmentBegin" || type.ToString() == "segmentEnd")
            {
                XmlElement segmentIdElement = xmlDoc.CreateElement("segmentId");
                conditionElement.AppendChild(segmentIdElement);
                segmentIdElement.InnerText = segmentId.ToString();
                XmlElement delayElement = xmlDoc.CreateElement("delay");
                conditionElement.AppendChild(delayElement);
                delayElement.InnerText = delay.ToString();
            }
            else if (type.ToString() == "beginDelay")
            {
                // beginDelay writes only the delay, with no segment id.
                XmlElement delayElement = xmlDoc.CreateElement("delay");
                conditionElement.AppendChild(delayElement);
                delayElement.InnerText = delay.ToString();
            }
            else if (type.ToString() == "monsterEvent")
            {
                // monsterEvent and spriteDead both write a monsterUid child, but from different
                // fields: monEventUid here and monDeadUid below.
                XmlElement monsterUidElement = xmlDoc.CreateElement("monsterUid");
                conditionElement.AppendChild(monsterUidElement);
                monsterUidElement.InnerText = monEventUid.ToString();
                XmlElement eventElement = xmlDoc.CreateElement("monsterEvent");
                conditionElement.AppendChild(eventElement);
                eventElement.InnerText = monEvent;
            }
            else if (type.ToString() == "spriteDead")
            {
                XmlElement spriteTypeElement = xmlDoc.CreateElement("spriteGroup");
                conditionElement.AppendChild(spriteTypeElement);
                spriteTypeElement.InnerText = spriteGroup.ToString();
                XmlElement monsterUidElement = xmlDoc.CreateElement("monsterUid");
                conditionElement.AppendChild(monsterUidElement);
                // monDeadUid is a string and is written as it stands.
                monsterUidElement.InnerText = monDeadUid;
            }
            else if ( type.ToString() == "dramaEnd")
            {
                // dramaEnd pairs the drama id with the same delay field used by the segment
                // conditions.
                XmlElement dramaElement = xmlDoc.CreateElement("dramaId");
                conditionElement.AppendChild(dramaElement);
                dramaElement.InnerText = dramaId.ToString();
                XmlElement delayElement = xmlDoc.CreateElement("delay");
                conditionElement.AppendChild(delayElement);
                delayElement.InnerText = delay.ToString();
            }
            return conditionElement;
        }
    }
}
