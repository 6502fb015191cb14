/*
 * Creates portal effect objects and exports them as "portal" config elements. CreatePortal picks
 * one of two effect prefabs by its argument, stores that argument as type and takes a uid from the
 * scene's CreateUid. MakeXML writes uid, id, name and a map-relative position. The facing it
 * writes is read from the object while it is briefly tilted 90 degrees about its x axis.
 */
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;
using SceneEditor;

namespace SceneEditor
{
    public class GamePortal : GameExportElement
    {
        public int uid;
        public int toUid;
        public bool isShow = true;
        public int type = 1;
        public string name = string.Empty;
        public int flag = 1;
        public float height = 10.0f;
        public string active = string.Empty;

        public float gravity = 48.0f;


        public GamePortal()
        {
        }


        /// <summary>
        /// An id of 1 selects the looping scene effect, and any other value selects the jump
        /// effect. The argument is kept in type, while the inherited id is set to 0, so a portal
        /// made here exports id 0 unless id is changed later.
        /// </summary>
        static public GameObject CreatePortal(GameObject parent, int id)
        {
            string resUrl = string.Empty;
            if (id == 1)
            {
                resUrl = "Prefabs/Items/Effect/Common/SceneEffect10003_loop";
            }
            else
            {
                resUrl = "Prefabs/Items/Effect/Common/jump_scene";
            }
            GameObject newObj = GameObject.Instantiate(Resources.Load(resUrl, typeof(GameObject))) as GameObject;
            newObj.transform.parent = parent.transform;
            newObj.transform.localRotation = Quaternion.identity;
            newObj.transform.localScale = Vector3.one;
            GamePortal gamePortalItem = newObj.AddComponent<GamePortal>();
            int uid = gamePortalItem.scene.CreateUid<GamePortal>();
            gamePortalItem.id = 0;
            gamePortalItem.type = id;
            gamePortalItem.uid = uid;
            newObj.name = "Portal_" + uid.ToString();
            gamePortalItem.name = string.Empty;
            return newObj;
        }

        public override System.Xml.XmlElement MakeXML(XmlDocument xmlDoc)
        {
            System.Xml.XmlElement xmlElement = xmlDoc.CreateElement("portal");
            Vector3 myPos = gameObject.transform.position;
            Vector3 mapPos = map.gameObject.transform.position;
            mapPos.y = map.GetPostionHeight(new Vector2(myPos.x - mapPos.x, myPos.z - mapPos.z));
            xmlElement.SetAttribute("uid", uid.ToString());
            xmlElement.SetAttribute("id", id.ToString());
            xmlElement.SetAttribute("name", name);
            xmlElement.SetAttribute("pos", string.Format("{0},{1},{2}", (myPos.x - mapPos.x).ToString(), (myPos.y - mapPos.y).ToString(), (myPos.z - mapPos.z).ToString()));
            // Rotating +90 degrees about local x before reading forward makes the written
            // direction the object's local down axis: Euler(90,0,0) turns (0,0,1) into (0,-1,0).
            // The second Rotate puts the transform back, so the two calls must stay paired.
            gameObject.transform.Rotate(new Vector3(90, 0, 0));
            string forwardStr = string.Format("{0},{1},{2}", gameObject.transform.forward.x, gameObject.transform.forward.y, gameObject.transform.forward.z);
            gameObject.transform.Rotate(new Vector3(-90, 0, 0));
            xmlElement.SetAttribute("forward", forwardStr);
            return xmlElement;
        }
    }
}
