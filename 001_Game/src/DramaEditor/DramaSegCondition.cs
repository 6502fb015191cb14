/*
 * Editor-side condition node for a drama segment. It gets a unique id from GameDramaManager when
 * created and exports itself as a <condition> element whose type attribute is the ConditionType
 * member name.
 */
using System.Xml;
using UnityEngine;

namespace DramaEditor
{
    /// <summary>
    /// 剧情段信息
    /// </summary>
    public class DramaSegCondition : SceneEditor.GameExportElement   
    {
        public ConditionType type; 
        public int segment_id;

        public static void CreateDramaSegCondition(GameObject parent)
        {
            // The uid is fetched before the GameObject exists, so the object name and the id field
            // use the same number.
            int id = GameDramaManager.GetInstance().CreateUid<DramaSegCondition>();
            GameObject go = new GameObject("Condition_" + id);
            go.transform.parent = parent.transform;            
            DramaSegCondition element = go.AddComponent<DramaSegCondition>();
            element.id = id;

        }
        // 仅仅是做剧情编辑的时候使用，不负责在游戏资源中进行剧情对象的优化处理
        public override XmlElement MakeXML(XmlDocument xmlDoc)
        {
            XmlElement node = xmlDoc.CreateElement("condition");
            node.SetAttribute("type", type.ToString());
            // The segment_id child is written only for the two segment condition kinds. Any other
            // type exports just the type attribute, and the segment_id field is ignored.
            if (type == ConditionType.segment_begin || type == ConditionType.segment_end)
            {
                XmlElement tempNode = xmlDoc.CreateElement("segment_id");
                tempNode.InnerText = segment_id.ToString();
                node.AppendChild(tempNode);
            }
            return node;
        }
    }
}
