/*
 * Stores how a drama segment ends and exports it as a terminal XML element. Creation mirrors
 * executions: a Terminal_N object under parent with its id from GameDramaManager. MakeXML always
 * writes the type attribute and adds a value child holding delta_time only for the time type.
 */
#region Namespaces
using System.Xml;
using UnityEngine;
#endregion


namespace DramaEditor
{
    public class DramaSegTerminal : SceneEditor.GameExportElement
    {
        public SegTermType type;
        public float delta_time;

        public static void CreateDramaSegTerminal(GameObject parent)
        {
            int uid = GameDramaManager.GetInstance().CreateUid<DramaSegTerminal>();
            GameObject obj = new GameObject("Terminal_" + uid.ToString());
            obj.transform.parent = parent.transform;
            DramaSegTerminal terminal = obj.AddComponent<DramaSegTerminal>();
            terminal.id = uid;
        }
        
        public override XmlElement MakeXML(XmlDocument xmlDoc)
        {
            XmlElement termEle = xmlDoc.CreateElement("terminal");
            termEle.SetAttribute("type", type.ToString());
            
            if(type == SegTermType.time)
            {
                XmlElement valueEle = xmlDoc.CreateElement("value");
                // InnerXml parses the text as markup. A number string contains none, so the value
                // ends up as plain text such as 1.5.
                valueEle.InnerXml = delta_time.ToString();
                termEle.AppendChild(valueEle);
            }

            return termEle;
        }
    }
}
