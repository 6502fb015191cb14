/*
 * Describes a linear shape through a small center cube child: that cube's position and forward
 * direction, together with radius and linearType, define the shape. CreatePath caches the derived
 * points, and MakeXml writes them relative to the owning map.
 */
using UnityEngine;
using System.Xml;

namespace SceneEditor
{
    public class GeometryLinear : GeometryObject
    {
        public LinearType linearType;
        public float radius = 1f;
        private Vector3 header = Vector3.zero;
        private Vector3 centPos;
        private Vector3 endPos;

        public void AddCenterNode()
        {
            GameObject obj = GameObject.CreatePrimitive(PrimitiveType.Cube);
            obj.transform.parent = this.gameObject.transform;
            Object.DestroyImmediate(obj.GetComponent<BoxCollider>());
            obj.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
            obj.name = "centerNode";
        }

        //为渲染表现层创建必要数据
        public void CreatePath()
        {
            // Needs a child named centerNode, which AddCenterNode creates. For the Line type the
            // end point lies one radius along the center's forward direction: a center at (2,0,3)
            // facing +z with radius 1 gives an endPos of (2,0,4). Other types leave endPos at
            // zero.
            GameObject centObj = this.gameObject.transform.Find("centerNode").gameObject;//中心点
            centPos = (null != centObj)?centObj.transform.position:Vector3.zero;
            header = (null != centObj)?centObj.transform.forward:Vector3.zero;
            endPos = (linearType == LinearType.Line)?(centPos + header.normalized * radius):Vector3.zero;
        }

        public XmlElement MakeXml(XmlDocument xmlDoc)
        {
            XmlElement root = xmlDoc.CreateElement("node");

            root.SetAttribute("name", geometryName);

            Vector3 mappos = (null != map)?map.gameObject.transform.position:Vector3.zero;

            root.SetAttribute("type", linearType.ToString());
            GameObject centObj = this.gameObject.transform.Find("centerNode").gameObject;//中心点
            centPos = (null != centObj) ? centObj.transform.position : Vector3.zero;
            header = (null != centObj) ? centObj.transform.forward : Vector3.zero;
            // Only x and z are written, as offsets from the map position: a center at (12,0,7) on
            // a map at (10,0,5) gives "2,2". The header keeps its world direction and is not
            // offset.
            root.SetAttribute("centPos", string.Format("{0},{1}", centPos.x-mappos.x, centPos.z-mappos.z));
            root.SetAttribute("header", string.Format("{0},{1}", header.x, header.z));
            root.SetAttribute("radius", radius.ToString());

            return root;
        }
    }
}
