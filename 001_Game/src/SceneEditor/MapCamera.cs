using UnityEngine;
using System;
using System.Xml;

namespace SceneEditor
{
    /// <summary>
    /// 地图相机
    /// </summary>
    public class MapCamera : GameExportElement
    {
        /// <summary>
        /// 相机位置
        /// </summary>
        public Vector3 pos = new Vector3();
        /// <summary>
        /// 移动速度
        /// </summary>
        [Range(1f,15f)]
        public float speed;
        /// <summary>
        /// 区域名称
        /// </summary>
        public string regionName;

        /// <summary>
        /// 创建地图相机
        /// </summary>
        /// <param name="parent">父节点</param>
        /// <returns></returns>
        public static GameObject CreateMapCamera(GameObject parent)
        {
            GameObject go = new GameObject();
            go.transform.parent = parent.transform;

            MapCamera cam = go.AddComponent<MapCamera>();
            // The uid comes from the scene reached through the new component, so the component
            // must be added before the id is requested.
            int uid = cam.scene.CreateUid<MapCamera>();
            go.name = "Camera_" + uid;
            cam.id = uid;

            return go;
        }

        #region IXml功能


        public override XmlElement MakeXML(XmlDocument xmlDoc)
        {
            XmlElement root = xmlDoc.CreateElement("mapCamera");

            root.SetAttribute("id", id.ToString());
            // Position is written as "x,y,z" with no spaces, for example "1.5,0,3".
            root.SetAttribute("pos", string.Format("{0},{1},{2}",pos.x,pos.y,pos.z));
            root.SetAttribute("speed", speed.ToString());
            root.SetAttribute("regionName",regionName);
            
            return root;
        }
        #endregion

        /// <summary>
        /// 查找所属的GameMap
        /// </summary>
        /// <returns></returns>
        public GameMap FindBelongGameMap()
        {
            GameMap map = null;
            
            GameObject go = gameObject;
            // The loop stops once the current object has no parent, so the root object itself
            // is checked after the loop.
            while (map == null && go.transform.parent)
            {
                // The search starts with this object's own components, then moves up one parent
                // per step.
                map = go.GetComponent <GameMap>();
                go = go.transform.parent.gameObject;
            }
            if (map == null)
                map = go.GetComponent<GameMap>();

            return map;
        }
    }
}
