/*
 * Groups a drama segment's conditions, executions and terminals and exports them as one segment
 * element. CreateDramaSegment numbers a new Segment_N object through GameDramaManager. MakeXML
 * gathers each kind of component from this object and everything below it, then appends their XML
 * grouped by kind: conditions first, executions next, terminals last, however they are interleaved
 * in the hierarchy.
 */
#region Namespaces
using System.Xml;
using UnityEngine;
#endregion

namespace DramaEditor
{
    public class DramaSegment : SceneEditor.GameExportElement
    {
        public static void CreateDramaSegment(GameObject parent)
        {
            int uid = GameDramaManager.GetInstance().CreateUid<DramaSegment>();
            GameObject obj = new GameObject("Segment_" + uid.ToString());
            obj.transform.parent = parent.transform;
            DramaSegment segment = obj.AddComponent<DramaSegment>();
            segment.id = uid;
        }
        
        public override XmlElement MakeXML(XmlDocument xmlDoc)
        {
            XmlElement segmEle = xmlDoc.CreateElement("segment");
            segmEle.SetAttribute("id", id.ToString());
            
            // GetComponentsInChildren without arguments skips components on inactive GameObjects,
            // so disabled steps are left out of the export. Within one kind, the order follows the
            // hierarchy.
            DramaSegCondition[] conditionArray = this.gameObject.GetComponentsInChildren<DramaSegCondition>();
            if(conditionArray != null)
            {
                foreach(DramaSegCondition condition in conditionArray)
                {
                    segmEle.AppendChild(condition.MakeXML(xmlDoc));
                }
            }
            
            DramaSegExecution[] execArray = this.gameObject.GetComponentsInChildren<DramaSegExecution>();
            if(execArray != null)
            {
                foreach(DramaSegExecution exec in execArray)
                {
                    segmEle.AppendChild(exec.MakeXML(xmlDoc));
                }
            }
            
            DramaSegTerminal[] terminalArray = this.gameObject.GetComponentsInChildren<DramaSegTerminal>();
            if(terminalArray != null)
            {
                foreach(DramaSegTerminal terminal in terminalArray)
                {
                    segmEle.AppendChild(terminal.MakeXML(xmlDoc));
                }
            }
    
            return segmEle;
        }
    }
}
