/*
 * Places an NPC prefab under a parent object and writes it out as an "npc" config element.
 * CreateNpc reads the NPC config, instantiates its prefab, attaches this component and numbers it
 * through the scene's CreateUid. MakeXML stores the position relative to the map origin and the
 * terrain height, along with the action flag, area, action list and facing.
 */
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;
using SceneEditor;
using Game.Brivotra;

namespace SceneEditor
{
    public class GameNpc : GameExportElement
    {
        public int uid;
        public Vector3 forward;
        public string resId;
        public bool enableAction;
        public bool isShow = true;
        public string name = string.Empty;
        public Vector3 pos = new Vector3();
        public string areaName = string.Empty; //NPC所在区域名称
        public string actionlist = string.Empty; //NPC带NPC关系的行为列表

        public GameNpc()
        {
        }

        /// <summary>
        /// Only uid, id and name are set here; resId stays unset on the component. The uid is the
        /// count of GameNpc components under the scene, so the new NPC counts itself when parent
        /// lies beneath the scene.
        /// </summary>
        static public GameObject CreateNpc(GameObject parent, int id)
        {
            NpcData npcData =GameSceneManager.GetInstance().GetNpcConfig(id); 
            string resUrl = "Prefabs/Items/Sprite/Charater/" + npcData.resId;
            GameObject newObj = GameObject.Instantiate(Resources.Load(resUrl, typeof(GameObject))) as GameObject;
            newObj.transform.parent = parent.transform;
            newObj.transform.localRotation = Quaternion.identity;
            newObj.transform.localScale = Vector3.one;

            GameNpc gameNpcItem = newObj.AddComponent<GameNpc>();
            int uid = gameNpcItem.scene.CreateUid<GameNpc>();
            newObj.name = "Npc" + id.ToString() + "_" + uid.ToString();
            gameNpcItem.uid = uid;
            gameNpcItem.id = id;
            gameNpcItem.name = npcData.name;
            return newObj;
        }

        public override System.Xml.XmlElement MakeXML(System.Xml.XmlDocument xmlDoc)
        {
            System.Xml.XmlElement xmlElement = xmlDoc.CreateElement("npc");
            Vector3 myPos = gameObject.transform.position;
            Vector3 mapPos = map.gameObject.transform.position;
            // As in the monster export, x and z are offsets from the map origin and y is measured
            // from the terrain height at that offset.
            mapPos.y = map.GetPostionHeight(new Vector2(myPos.x - mapPos.x, myPos.z - mapPos.z));
            xmlElement.SetAttribute("uid", uid.ToString());
            xmlElement.SetAttribute("id", id.ToString());
            xmlElement.SetAttribute("name", name);
            xmlElement.SetAttribute("pos", string.Format("{0},{1},{2}", (myPos.x - mapPos.x).ToString(), (myPos.y - mapPos.y).ToString(), (myPos.z - mapPos.z).ToString()));
            // bool.ToString writes "True" or "False".
            xmlElement.SetAttribute("enableAction", enableAction.ToString());
            xmlElement.SetAttribute("areaname", areaName);
            xmlElement.SetAttribute("actionlist", actionlist);
            string forwardStr = string.Format("{0},{1},{2}", gameObject.transform.forward.x, gameObject.transform.forward.y, gameObject.transform.forward.z);
            xmlElement.SetAttribute("forward", forwardStr);
            return xmlElement;
        }
    }
}
