/*
 * Base for editable shapes. It finds the GameMap that owns the object and adds numbered marker
 * cubes as children, spaced along local z.
 */
using UnityEngine;

namespace SceneEditor
{
    public class GeometryObject : GameExportElement
    {
        public string geometryName;

        /// <summary>
        /// Checks this object and then each ancestor for a GameMap and returns the nearest one. It
        /// returns null when neither the object nor any ancestor has one.
        /// </summary>
        public GameMap map
        {
            get
            {
                GameMap m = null;
                GameObject m_gameObject = gameObject;

                while ((m == null) && (m_gameObject.transform.parent != null))
                {
                    m = m_gameObject.GetComponent<GameMap>();
                    m_gameObject = m_gameObject.transform.parent.gameObject;
                }

                if (m == null)
                {
                    m = m_gameObject.GetComponent<GameMap>();
                }

                return m;
            }
        }

        #region 编辑器方法

        #region 生成节点

        public virtual void AddNode()
        {
            GameObject nodeObj = GameObject.CreatePrimitive(PrimitiveType.Cube);
            nodeObj.transform.parent = this.gameObject.transform;
            Object.DestroyImmediate(nodeObj.GetComponent<BoxCollider>());
            nodeObj.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);

            // The count already includes the new cube, because it was parented above. On an empty
            // object the new cube is node_1 at z 0, the next is node_2 at z 2, and the one after
            // is node_3 at z 4.
            int childCount = this.gameObject.transform.childCount;

            //根据子节点的个数来确定节点名字和位置

            int depth;

            if (childCount == 0)
            {
                depth = 0;
            }
            else
            {
                depth = (childCount - 1) * 2;
            }

            nodeObj.name = "node_" + childCount;

            nodeObj.transform.localPosition = new Vector3(0, 0, depth);
        }

        #endregion
        #endregion
    }
}
