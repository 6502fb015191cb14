/*
 * Builds editable regions, each a GameObject holding a GeometryRegion with a centerNode child.
 * Circular and sector regions use the center with radius and angle. Polygon regions hang numbered
 * node cubes under the center, and their local positions are the vertices. The static creators
 * take a uid from the scene to set the name and id, then add the center, plus five default
 * vertices for polygons. MakeXml writes the center, the facing, and either the vertex list or
 * radius and angle into one "node" element relative to the owning map.
 */
using UnityEngine;
using System.Xml;
using System.Collections.Generic;

namespace SceneEditor
{
    public class GeometryRegion : GeometryObject
    {
        public RegionType regionType;
        public float radius = 1f;
        public float angle;
        private Vector3 header = Vector3.zero;
        private Vector3 centPos;

        /// <summary>
        /// The uid is requested after the component is added and parented, and the same number
        /// becomes both the id and the "Region_" name.
        /// </summary>
        public static GameObject CreateRegion(GameObject parent)
        {
            GameObject obj = new GameObject();
            obj.transform.parent = parent.transform;
            GeometryRegion region = obj.AddComponent<GeometryRegion>();
            int uid = region.scene.CreateUid<GeometryRegion>();
            obj.name = "Region_" + uid;
            region.id = uid;
            region.geometryName = obj.name;
            region.AddCenterNode();
            
            return obj;
        }

        public static GameObject CreatePolygonRegion(GameObject parent)
        {
            GameObject obj = new GameObject();
            obj.transform.parent = parent.transform;
            GeometryRegion region = obj.AddComponent<GeometryRegion>();
            int uid = region.scene.CreateUid<GeometryRegion>();
            obj.name = "Region_" + uid;
            region.id = uid;
            region.geometryName = obj.name;
            region.AddPolygonNode();

            return obj;
        }

        //创建圆形移动中心点
        public void AddCenterNode()
        {
            // Unlike the vertex cubes, this cube keeps the primitive's default size because no
            // scale is set.
            GameObject obj = GameObject.CreatePrimitive(PrimitiveType.Cube);
            obj.transform.parent = this.gameObject.transform;
            Object.DestroyImmediate(obj.GetComponent<BoxCollider>());
            obj.name = "centerNode";
        }

        /// <summary>
        /// Sets the type to Polygon and adds five vertices around the center. Each vertex is
        /// counted after parenting, so they are named node_1 to node_5, the unbroken sequence that
        /// MakeXml reads.
        /// </summary>
        public void AddPolygonNode()
        {            
            AddCenterNode();

            regionType = RegionType.Polygon;

            GameObject centerNode = this.gameObject.transform.Find("centerNode").gameObject;
            if (null != centerNode)
            {    
                List<Vector3> PolygonNodeList = new List<Vector3>()
                {
                    new Vector3(5, 0, -5),
                    new Vector3(5, 0, 5),
                    new Vector3(-5, 0, 5),
                    new Vector3(-5, 0, -5),
                    new Vector3(0, 0, -10)
                };

                for (int i = 0; i < PolygonNodeList.Count; i++)
                {
                    AddSubNode(centerNode, PolygonNodeList[i]);
                }
            }
        }

        /// <summary>
        /// Vertices go under centerNode, not under this object. The count includes the new cube, so
        /// after the five defaults the next vertex is node_6 at local z 12.
        /// </summary>
        public override void AddNode()
        {
            GameObject centerNode = this.gameObject.transform.Find("centerNode").gameObject;
            if (null != centerNode)
            {
                GameObject nodeObj = GameObject.CreatePrimitive(PrimitiveType.Cube);
                nodeObj.transform.parent = centerNode.transform;
                Object.DestroyImmediate(nodeObj.GetComponent<BoxCollider>());
                nodeObj.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);

                int childCount = centerNode.transform.childCount;

                //根据子节点的个数来确定节点名字和位置

                int depth = childCount * 2;

                nodeObj.name = "node_" + childCount;

                nodeObj.transform.localPosition = new Vector3(0, 0, depth);

            }
        }

        private void AddSubNode(GameObject parentObj, Vector3 localPos)
        {
            GameObject nodeObj = GameObject.CreatePrimitive(PrimitiveType.Cube);
            nodeObj.transform.parent = parentObj.transform;
            Object.DestroyImmediate(nodeObj.GetComponent<BoxCollider>());
            nodeObj.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);

            int childCount = parentObj.transform.childCount;

            //根据子节点的个数来确定节点名字和位置

            nodeObj.name = "node_" + childCount;

            nodeObj.transform.localPosition = localPos;
        }

        public XmlElement MakeXml(XmlDocument xmlDoc)
        {
            XmlElement root = xmlDoc.CreateElement("node");

            root.SetAttribute("name", geometryName);
            string pointstr = string.Empty;
            GameObject node = null;

            Vector3 mappos = (null != map) ? map.gameObject.transform.position : Vector3.zero;

            root.SetAttribute("type", regionType.ToString());
            GameObject centObj = this.gameObject.transform.Find("centerNode").gameObject;//中心点
            centPos = (null != centObj) ? centObj.transform.position : Vector3.zero;
            header = (null != centObj) ? centObj.transform.forward : Vector3.zero;
            root.SetAttribute("centPos", string.Format("{0},{1}", centPos.x - mappos.x, centPos.z - mappos.z));
            root.SetAttribute("header", string.Format("{0},{1}", header.x, header.z));

            if (regionType == RegionType.Polygon)
            {
                for (int i = 0; i < centObj.transform.childCount; i++)
                {
                    // Looks up node_1 through node_N by name, where N is the center's child count,
                    // so vertex names must run from node_1 without gaps. Points are local x,z
                    // relative to the center, not the map; the defaults give
                    // "5,-5;5,5;-5,5;-5,-5;0,-10".
                    node = centObj.transform.Find("node_" + (i + 1)).gameObject;
                    pointstr += string.Format("{0},{1};", node.transform.localPosition.x, node.transform.localPosition.z);
                }
                // Drops the final ';'. This needs at least one vertex, because with an empty
                // string the length would be -1 and Substring would throw.
                pointstr = pointstr.Substring(0, pointstr.Length - 1);
            }
            else
            {
                root.SetAttribute("radius", radius.ToString());
                root.SetAttribute("angle", angle.ToString());
            }
            // pointList is written for every region type and is left empty for non-polygon
            // regions.
            root.SetAttribute("pointList", pointstr);

            return root;
        }
    }
}
