/*
 * Builds editor GameObjects for map shapes and turns them back into XML by reading their
 * transforms. CreateMapElement assembles primitives, often with child cubes that act as vertices,
 * then adds a MapElement that records the shape type and a uid from the scene. MakeXML reads those
 * children and the object's own position, mostly as offsets from the owning map's position, so it
 * depends on the child layout built at creation. AddNode appends vertices to paths and polygons.
 * ExportNodes logs node cells for a scene, and GetPolygonCenterPoint computes an area centroid
 * from the vertex children.
 */
using UnityEngine;
using System;
using System.Xml;
using System.Collections.Generic;
using System.Text;

namespace SceneEditor
{
    
    /// <summary>
    /// 地图上的自定义图形
    /// </summary>
    public class MapElement : GameExportElement
    {
        /// <summary>
        /// 资源ID
        /// </summary>
        public string resId;
        /// <summary>
        /// 元素类型
        /// </summary>
        public MapElementType elementType;
        /// <summary>
        /// 状态
        /// </summary>
        public TriggerState state = TriggerState.Active;
        /// <summary>
        /// 所属区域
        /// </summary>
        public int block = 0;
        /// <summary>
        /// Only read when a polygon is exported, where its integer value overwrites the lowercase
        /// element type in the "type" attribute.
        /// </summary>
        public MapGridType type = MapGridType.walkable;
        /// <summary>
        /// 颜色(不需要导出数据格式)
        /// </summary>
        public Color color = Color.white;
        /// <summary>
        /// 路径默认节点数
        /// </summary>
        private const int pathPointCount = 6;
        /// <summary>
        /// 备注
        /// </summary>
        public string comment;
        public string action;
        public bool actionOnce = false;
        /// <summary>
        /// Circle radius, written as the circle's value on export; it is kept apart from the
        /// cylinder's scale, so resizing the object does not change it.
        /// </summary>
        public float r = 1;
        /// <summary>
        /// l and w are the rect's two export values, written as "l,w"; like r, they are not read
        /// from the transform.
        /// </summary>
        public float l = 1;
        public float w = 1;

        #region 静态方法

        /// <summary>
        /// 创建一个地图图形
        /// </summary>
        /// <param name="type"></param>
        /// <param name="parent"></param>
        /// <returns></returns>
        public static GameObject CreateMapElement(MapElementType type, GameObject parent)
        {
            GameObject go = null;
            //cube宽高默认
            float cubeScale = 0.3f;
            // Each branch builds only the shape's visuals; the parent, the component, the id and
            // the name are applied afterwards to whichever object the branch produced.
            if(type == MapElementType.Line)
			{
				go = new GameObject();
				// A line is an empty root holding two marker cubes, "start" and "end", whose world
				// positions MakeXML exports in child order.
				GameObject cube = GameObject.CreatePrimitive(PrimitiveType.Cube);
				cube.transform.parent = go.transform;
				// Removing the BoxCollider leaves each cube as a visual marker only; the path,
				// polygon and point branches do the same.
				GameObject.DestroyImmediate(cube.GetComponent<BoxCollider>());
				cube.transform.localScale = new Vector3(cubeScale, cubeScale, cubeScale);
				cube.transform.localPosition = new Vector3(3, 0, 0);
                MeshRenderer render = cube.GetComponent<MeshRenderer>();
                // Only the start cube gets the material loaded from Resources as "Window"; the end
                // cube keeps the primitive's default material.
                var mat = Resources.Load("Window") as Material;
                render.sharedMaterial = mat;
				cube.name = "start";
				
				GameObject cube2 = GameObject.CreatePrimitive(PrimitiveType.Cube);
				cube2.transform.parent = go.transform;
				GameObject.DestroyImmediate(cube2.GetComponent<BoxCollider>());
				cube2.transform.localScale = new Vector3(cubeScale, cubeScale, cubeScale);
				cube2.transform.localPosition = new Vector3(3, 0, 3);
				cube2.name = "end";
			}
			else if (type == MapElementType.Circle)
			{
				// Circle: a cylinder flattened to a 5 by 5 disc that is 0.1 high.
				go = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
				go.transform.localScale = new Vector3(5, 0.1f, 5);
				GameObject.DestroyImmediate(go.GetComponent<CapsuleCollider>());
			}
			else if (type == MapElementType.Rect)
			{
				// Rect: a flat 5 by 4 slab; the export uses l and w, not this scale.
				go = GameObject.CreatePrimitive(PrimitiveType.Cube);
				go.transform.localScale = new Vector3(5, 0.1f, 4);
				GameObject.DestroyImmediate(go.GetComponent<BoxCollider>());
			}
			else if (type == MapElementType.Path)
			{
				// A path is an empty root with pathPointCount (6) node cubes laid out in a row
				// along local z.
				go = new GameObject();
				for (int i = 0; i < pathPointCount; i++)
				{
					GameObject cube = GameObject.CreatePrimitive(PrimitiveType.Cube);
					cube.transform.parent = go.transform;
					GameObject.DestroyImmediate(cube.GetComponent<BoxCollider>());
					cube.transform.localScale = new Vector3(cubeScale, cubeScale, cubeScale);
					
					// childCount already includes the cube that was just parented, so index runs
					// from 1 to 6 and the nodes sit at z = (index - 1) * 2: 0, 2, 4, 6, 8, 10.
					int index = go.transform.childCount;
					int x;
					if(index == 0)
						x = 0; 
					else
						x = (index - 1) * 2;
					
					// Path nodes are named starting from node_1, and AddNode continues from that
					// numbering.
					cube.name = "node_" + index;
					cube.transform.localPosition = new Vector3(0, 0, x);
				}
			}
			else if (type == MapElementType.Polygon)
			{
			    go = new GameObject();
                float xx = 1;

                // Four corners of a 2 by 2 square on the x-z plane; in this order they give a
                // positive signed area in GetPolygonCenterPoint.
                List <Vector3> posList = 
				new List<Vector3>() {
                            new Vector3(xx,0,-xx),
                            new Vector3(xx,0, xx),
                            new Vector3(-xx,0,xx),
                            new Vector3(-xx,0,-xx)
                };

                foreach(var v3 in posList)
				{
                    GameObject cube = GameObject.CreatePrimitive(PrimitiveType.Cube);
                    cube.transform.parent = go.transform;
                    GameObject.DestroyImmediate(cube.GetComponent<BoxCollider>());
                    cube.transform.localScale = new Vector3(cubeScale, cubeScale, cubeScale);
                    
                    // Subtracting one makes the polygon names zero-based, node_0 to node_3, unlike
                    // the path nodes.
                    int index = go.transform.childCount-1;
                    cube.name = "node_" + index;
                    cube.transform.localPosition = v3;
                }
			}
			else if(type == MapElementType.Point)
			{
				go = GameObject.CreatePrimitive(PrimitiveType.Cube);
				go.transform.localScale = new Vector3(cubeScale, cubeScale, cubeScale);
				GameObject.DestroyImmediate(go.GetComponent<BoxCollider>());
			}
			else if (type == MapElementType.Cube)
			{
				// Cube keeps its BoxCollider but loses its mesh components. This leaves an
				// invisible 1 by 1 by 1 volume whose scale becomes the exported bounds.
				go = GameObject.CreatePrimitive(PrimitiveType.Cube);
				GameObject.DestroyImmediate(go.GetComponent<MeshFilter>());
				GameObject.DestroyImmediate(go.GetComponent<MeshRenderer>());
			}
            // Setting the parent keeps the world transform, so a new element stays at the world
            // origin rather than moving to the parent's position.
            go.transform.parent = parent.transform;

            // The uid is requested through the added component, so the component must exist before
            // CreateUid is called; for uid 12 a polygon is named "Polygon_12".
            MapElement element = go.AddComponent<MapElement>();
			
            int uid = element.scene.CreateUid<MapElement>();
            go.name = type.ToString() + "_" + uid;
            element.id = uid;
            element.elementType = type;

            return go;
        }
        #endregion

        #region IXml功能
        public override XmlElement MakeXML(XmlDocument xmlDoc)
        {
            XmlElement root = xmlDoc.CreateElement("mapElement");

            root.SetAttribute("id", id.ToString());
			root.SetAttribute("name", gameObject.name);
            // Written in lowercase, for example "polygon", although the polygon branch below
            // overwrites this attribute.
            root.SetAttribute("type", elementType.ToString().ToLower());
            root.SetAttribute("resId", resId);
            root.SetAttribute("state", ((int)state).ToString());

            XmlElement elements = xmlDoc.CreateElement("value");
            //地图的位置
            Vector3 mapPos = this.map.gameObject.transform.position;

            // Most branches write x,z offsets from the map's world position, so moving the whole
            // map does not change the exported data.
            if (elementType == MapElementType.Line)
            {
                string value = string.Empty;
                // Children are written as flat "x,z," pairs in child order. The default line on a
                // map at the origin gives "3,0,3,3".
                for(int i=0;i< gameObject.transform.childCount;i++)
				{
                    value += string.Format("{0},{1},", gameObject.transform.GetChild(i).transform.position.x - mapPos.x,
                       gameObject.transform.GetChild(i).transform.position.z - mapPos.z);
                }
                // Substring drops the trailing separator; this relies on the element having at
                // least one child.
                value = value.Substring(0, value.Length - 1);
                elements.InnerText = value;
            }
            else if (elementType == MapElementType.Circle)
            {
                // Circle and rect put their centre in a separate "center" element, as an x,z
                // offset from the map.
                XmlElement e2 = xmlDoc.CreateElement("center");
                e2.InnerText = string.Format("{0},{1}", gameObject.transform.position.x - mapPos.x, gameObject.transform.position.z - mapPos.z);
                root.AppendChild(e2);
                elements.InnerText = r.ToString();

            }
            else if (elementType == MapElementType.Rect)
            {
                XmlElement e2 = xmlDoc.CreateElement("center");
                e2.InnerText = string.Format("{0},{1}", gameObject.transform.position.x - mapPos.x, gameObject.transform.position.z - mapPos.z);
                root.AppendChild(e2);

                elements.InnerText = string.Format("{0},{1}", l,w);
            }
            else if (elementType == MapElementType.Path)
            {
                // Path nodes are written as absolute world x,y,z triples joined by ';', without
                // the map offset used by the other shapes.
                string value = string.Empty;
                for(int i=0;i< gameObject.transform.childCount;i++)
				{
                    GameObject nodeGo = gameObject.transform.GetChild(i).gameObject;
                    value += string.Format("{0},{1},{2};",
                    nodeGo.transform.position.x,
                      nodeGo.transform.position.y,
                       nodeGo.transform.position.z);
                }
                value = value.Substring(0, value.Length - 1);
                elements.InnerText = value;
            }
            else if (elementType == MapElementType.Polygon)
            {
                root.SetAttribute("type", ((int)type).ToString());
                string value = string.Empty;
                var polygonTransform = gameObject.transform;
                for (int i=0;i< polygonTransform.childCount;i++)
				{
                    GameObject nodeGo = gameObject.transform.GetChild(i).gameObject;
                    // Polygon vertices are written as x,z pairs relative to the map, joined by
                    // ';'.
                    value += string.Format("{0},{1};",
                    nodeGo.transform.position.x - mapPos.x,
                       nodeGo.transform.position.z-mapPos.z);
                }
                value = value.Substring(0, value.Length - 1);
                elements.InnerText = value;
            }
            else if (elementType == MapElementType.Point)
            {
                string value = string.Format("{0},{1}",
                    gameObject.transform.position.x - mapPos.x,
                    gameObject.transform.position.z - mapPos.z);
                elements.InnerText = value;
            }
            else if (elementType == MapElementType.Cube)
            {
                // The half extents come from localScale, not from any parent scale or rotation.
                Vector3 scale = gameObject.transform.localScale;
                Vector3 center = gameObject.transform.position;
                Vector3 center2 = new Vector3(center.x - mapPos.x, gameObject.transform.position.y - mapPos.y, gameObject.transform.position.z - mapPos.z);
                {
                    XmlElement e2 = xmlDoc.CreateElement("center");
                    root.AppendChild(e2);
                    e2.InnerText = string.Format("{0},{1},{2}", center2.x,center2.y,center2.z);

                    // The value holds the minimum and maximum corners joined by ';'. A centre of
                    // (2,0,3) with scale (4,2,2) gives "0,-1,2;4,1,4".
                    elements.InnerText+= string.Format("{0},{1},{2};", 
                        center2.x-scale.x*0.5f,
                        center2.y - scale.y * 0.5f,
                         center2.z - scale.z * 0.5f);
                    elements.InnerText += string.Format("{0},{1},{2}",
                     center2.x + scale.x * 0.5f,
                     center2.y + scale.y * 0.5f,
                      center2.z + scale.z * 0.5f);
                }
            }

            // The value element is appended last, so for circle, rect and cube it comes after the
            // center element.
            root.AppendChild(elements);

            return root;
        }
        #endregion
        #region 相关方法
        /// <summary>
        /// 查找所属的GameMap
        /// </summary>
        /// <returns></returns>
        public GameMap FindBelongGameMap()
        {
            GameMap map = null;

            GameObject go = gameObject;
            // The loop tests each object that still has a parent, starting with this one, and the
            // root is tested after the loop. The result is null when no object on the chain has a
            // GameMap.
            while (map == null && go.transform.parent)
            {
                map = go.GetComponent<GameMap>();
                go = go.transform.parent.gameObject;
            }
            if (map == null)
                map = go.GetComponent<GameMap>();

            return map;
        }

        /// <summary>
        /// Expects parent to carry a MapElement and to have at least one child. The new cube is
        /// appended after the last child, at that child's world position.
        /// </summary>
        public static void AddNode(GameObject parent)
		{
			MapElement element = parent.GetComponent<MapElement>();
			GameObject cube = GameObject.CreatePrimitive(PrimitiveType.Cube);
			GameObject.DestroyImmediate(cube.GetComponent<BoxCollider>());
			int index = parent.transform.childCount;
			cube.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
			// The position is set before parenting, so it is a world position; assigning the
			// parent afterwards keeps that position and the 0.3 world scale.
			cube.transform.position = parent.transform.GetChild(index -1).position;
			// Names continue each shape's numbering: a polygon with node_0 to node_3 gets node_4,
			// and a path with node_1 to node_6 gets node_7. Other shape types keep the primitive's
			// default name.
			if (element.elementType == MapElementType.Polygon)
			{
				cube.name = "node_" + index;
			}
			else if(element.elementType == MapElementType.Path)
			{
				cube.name = "node_" + (index + 1);
			}
			cube.transform.parent = parent.transform;
		}

		/// <summary>
		/// Walks up from the element's parent to the nearest GameScene and logs the nodes as
		/// "[{sceneId,cellX,cellZ},...]"; nothing is returned. Without a GameScene ancestor it logs
		/// an error and stops.
		/// </summary>
		public static void ExportNodes(MapElement element)
		{
			GameScene scene = null;
			Transform tmp = element.transform.parent;
			while(null != tmp)
			{
				scene = tmp.GetComponent<GameScene>();
				if(null == scene)
				{
					if(tmp.parent != tmp)
						tmp = tmp.parent;
					else
						break;
				}
				else
				{
					break;
				}
			}
			
			if(null == scene)
			{
				Debug.LogError("无法获取路线场景ID");
				return;
			}
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("[");
			int n = element.transform.childCount;
			for(int i=0;i<n;i++)
			{
				Transform node = element.transform.GetChild(i);
				
				// Doubled braces print literal braces. Cell indices are world x and z divided by
				// GameMap.cellSize and cast to int, which truncates toward zero: with a cell size
				// of 0.5, x = 3.7 gives 7 and x = -0.3 gives 0.
				stringBuilder.Append(string.Format("{{{0},{1},{2}}}",
					scene.id,
					(int)(node.position.x / GameMap.cellSize),
					(int)(node.position.z / GameMap.cellSize)));
				
				if(i != n -1)
					stringBuilder.Append(',');
			}
			stringBuilder.Append("]");
			
			Debug.Log(stringBuilder.ToString());
		}

        public void Draw()
		{
			
		}
		  /// <summary>
        /// 获得多边形的中心点
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static Vector3 GetPolygonCenterPoint(GameObject obj)
        {
            Transform polygon = obj.transform;
            Vector3 pPoint = Vector3.zero;

            //多边形的面积
            //S = 1/2 *（x1y2 - x2y1 + x2y3 - x3y2 + ... + xny1 - x1yn）= 1/2 * ( Σ(xiyi+1 - xi+1yi) ) ;
            float S = 0;
            //取原点作为 X0
            //ΔSi = 1/2 * (Xi - X0) × (X(i+1) - X0)；注意上面是叉乘
            Vector3 firstPoint = Vector3.zero;

            // Each vertex child and its successor form a triangle with the origin. The signed
            // areas and the area-weighted triangle centroids are summed in x and z, then divided
            // by the total area. A child named "center_node" is not used as a vertex.
            for (int i = 0; i < polygon.childCount; i++)
            {
                Transform curPointObj = polygon.GetChild(i);
                if (curPointObj.gameObject.name != "center_node")
                {
                    Vector3 curPoint = curPointObj.position;
                    // When wrapping around, the next point is child 0, or child 1 when child 0 is
                    // the "center_node".
                    Vector3 nextPoint = (i + 1) >= obj.transform.childCount ? polygon.GetChild(polygon.GetChild(0).gameObject.name == "center_node" ? 1 : 0).position : polygon.GetChild(i + 1).position;

                    //该三角形面积 
                    Vector3 a = curPoint - firstPoint;
                    Vector3 b = nextPoint - firstPoint;
                    // This 2D cross product on x and z is twice the signed triangle area. A
                    // reversed vertex order flips the sign of S and of the sums together, so the
                    // quotient is unchanged.
                    float ds = a.x * b.z - a.z * b.x;
                    float ds0 = 0.5f * ds;

                    S += ds0;
                    //此三角形的重心按面积加权
                    pPoint.x = pPoint.x + ds0 * (firstPoint.x + curPoint.x + nextPoint.x) / 3;
                    // For the default square, each of the four triangles has area 1, so S = 4. The
                    // weighted x values sum to 2/3 + 0 - 2/3 + 0 = 0, which puts the centre at 0
                    // in x and z.
                    pPoint.z = pPoint.z + ds0 * (firstPoint.z + curPoint.z + nextPoint.z) / 3;
                }

            }

            // When the summed area is zero (a degenerate shape), the weighted sum is returned
            // without dividing by the area.
            if (S != 0)
            {
                pPoint.x = pPoint.x * (1 / S);
                pPoint.z = pPoint.z * (1 / S);
            }
            // y is not part of the area formula, so it is copied from the last child's world
            // position.
            pPoint.y = polygon.GetChild(polygon.childCount - 1).position.y;
            return pPoint;
        }
        #endregion
    }
}
