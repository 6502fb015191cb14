/*
 * Builds a drama editor node as a GameObject child of a given parent and exports it to XML. Export
 * creates a <drama> element carrying the id and appends the XML of every DramaSegment found under
 * the node.
 */
using System.Xml;
using UnityEngine;

namespace DramaEditor
{
    /// <summary>
    /// 一个游戏剧情片段
    /// </summary>
    public class Drama : SceneEditor.GameExportElement
    {
        public static void CreateDrama(GameObject parent)//parent 的子物件没有限制具体是什么数组对象，会生成一个Drame开始一下的条目
        {
            GameObject go = new GameObject();
            go.transform.parent = parent.transform;
            Drama element = go.AddComponent<Drama>();
            // The name uses whatever id the base element holds once the component is added. This
            // method does not assign an id itself.
            element.gameObject.name = "Drama_" + element.id.ToString();
        }

        // 仅仅是做剧情编辑的时候使用，不负责在游戏资源中进行剧情对象的优化处理
        public override XmlElement MakeXML(XmlDocument xmlDoc)
        {
            XmlElement node = xmlDoc.CreateElement("drama");
            node.SetAttribute("id", id.ToString());
            // The segment search covers the whole subtree, not only direct children. The segments
            // become children of <drama> in the order Unity returns them.
            DramaSegment[] segmentList = gameObject.GetComponentsInChildren<DramaSegment>();
            if (segmentList != null)
            {
                foreach (DramaSegment segment in segmentList)
                {
                    node.AppendChild(segment.MakeXML(xmlDoc));
                }   
            }            
            return node;
        }
    }
}
