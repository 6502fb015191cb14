/*
 * Segment is an exportable scene-editor component that groups conditions, executions and terminals
 * placed on it or beneath it. CreateSegment adds a new child GameObject carrying a Segment and
 * numbers it one past the highest Segment id found under the scene. MakeXML writes a segment node
 * containing three list nodes, each filled by asking the matching components to write their own
 * XML.
 */
using UnityEngine;
using System.Xml;

namespace SceneEditor
{
    public class Segment : GameExportElement
    {
        public string conditionType;
        public string comment;

        public Segment()
        {

        }

        /// <summary>
        /// The name uses the current highest Segment id under scene plus one; for example, existing
        /// ids 1, 4 and 2 give Segment_5. The id field is set from a second lookup of the same
        /// maximum.
        /// </summary>
        public static void CreateSegment(GameObject parent)
        {
            GameObject segmentObj = new GameObject();
            segmentObj.transform.parent = parent.transform;
            Segment segment = segmentObj.AddComponent<Segment>();
            int uid = segment.GetMaxSegmentUid() + 1;
            segmentObj.name = "Segment_" + uid;
            segment.id = segment.GetMaxSegmentUid() + 1;

        }

        /// <summary>
        /// Entries in each list come from GetComponentsInChildren, which searches this object and
        /// all descendants at any depth and, by default, leaves out inactive ones.
        /// </summary>
        public override XmlElement MakeXML(XmlDocument xmlDoc)
        {
            XmlElement element = xmlDoc.CreateElement("segment");
            element.SetAttribute("id", id.ToString());
            //元素结构
            XmlElement condlistElement = xmlDoc.CreateElement("conditionList");
            element.AppendChild(condlistElement);
            SegmentCondition[] scs = this.gameObject.GetComponentsInChildren<SegmentCondition>();
            foreach (SegmentCondition sc in scs)
            {
                condlistElement.AppendChild(sc.MakeXML(xmlDoc));
            }

            XmlElement execlistElement = xmlDoc.CreateElement("executionList");
            element.AppendChild(execlistElement);
            SegmentExecution[] ses = this.gameObject.GetComponentsInChildren<SegmentExecution>();
            foreach (SegmentExecution se in ses)
            {
                execlistElement.AppendChild(se.MakeXML(xmlDoc));
            }

            XmlElement terlistElement = xmlDoc.CreateElement("terminalList");
            element.AppendChild(terlistElement);
            SegmentTerminal[] sts = this.gameObject.GetComponentsInChildren<SegmentTerminal>();
            foreach (SegmentTerminal st in sts)
            {
                terlistElement.AppendChild(st.MakeXML(xmlDoc));
            }
            return element;
        }

        /// <summary>
        /// Returns 0 when scene holds no Segment with a positive id.
        /// </summary>
        private int GetMaxSegmentUid()
        {
            Segment[] children = this.scene.GetComponentsInChildren<Segment>();
            int num = 0;
            foreach (Segment seg in children)
            {
                if (seg.id > num)
                {
                    num = seg.id;
                }
            }
            return num;
        }
    }
}
