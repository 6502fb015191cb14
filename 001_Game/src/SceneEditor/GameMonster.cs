/*
 * Places a monster prefab under a parent object and converts it to and from a scene-config record.
 * CreateMonster looks up the monster config, instantiates its prefab, attaches this component and
 * takes a uid from the scene's CreateUid. MakeXML writes a "monster" element: x and z are offsets
 * from the map origin, and y is measured from the terrain height at that point. SynchronieXML
 * reverses that mapping from a loaded config object, so both directions depend on the same map
 * height lookup.
 */
using System;
using System.Xml;
using Game.Brivotra;
using System.Xml.Serialization;
using UnityEngine;
using SceneEditor;

namespace SceneEditor
{
    public class GameMonster : GameExportElement
    {
        public int uid;
        public bool isShow = true;
        public string name = string.Empty;
        public Vector3 pos = new Vector3();
        public Vector3 forward;
        public string resId;
        public int lv;
        public MonsterActiveType activeType;
        public CampGroupType campGroup = CampGroupType.Evil;
        public string customTag = string.Empty;

        public MonsterType type;
        public int waveId;

        public GameMonster()
        {
        }

        /// <summary>
        /// Instantiates the prefab named by the config's resId and copies id, name, resId, level
        /// and wave onto the new component. The uid is the number of GameMonster components the
        /// scene finds under itself at this moment. When parent lies beneath the scene, that count
        /// includes the new component, so two existing monsters give uid 3 and the name
        /// "Monster&lt;id&gt;_3".
        /// </summary>
        static public GameObject CreateMonster(GameObject parent, int id, int waveId)
        {

            MonsterData monsterData = GameSceneManager.GetInstance().GetMonsterConfig(id);

            string resUrl = "Prefabs/Items/Sprite/Charater/" + monsterData.resId;
            GameObject newObj = GameObject.Instantiate(Resources.Load(resUrl, typeof(GameObject))) as GameObject;
            newObj.transform.parent = parent.transform;
            newObj.transform.localRotation = Quaternion.identity;
            newObj.transform.localScale = Vector3.one;

            GameMonster gameMonsterItem = newObj.AddComponent<GameMonster>();
            int uid = gameMonsterItem.scene.CreateUid<GameMonster>();
            newObj.name = "Monster" + id.ToString() + "_" + uid.ToString();
            gameMonsterItem.uid = uid;
            gameMonsterItem.id = id;
            gameMonsterItem.name = monsterData.name;
            gameMonsterItem.resId = monsterData.resId;
            gameMonsterItem.waveId = waveId;
            gameMonsterItem.lv = monsterData.lv;

            return newObj;
        }

        public override System.Xml.XmlElement MakeXML(System.Xml.XmlDocument xmlDoc)
        {
            System.Xml.XmlElement xmlElement = xmlDoc.CreateElement("monster");
            Vector3 myPos = gameObject.transform.position;
            Vector3 mapPos = map.gameObject.transform.position;
            // Only the map's y is replaced by the terrain height, so the exported y is height
            // above terrain. Example: a map at (100,0,50), a monster at (110,3,60) and terrain
            // height 2 at map point (10,10) give pos "10,1,10".
            mapPos.y = map.GetPostionHeight(new Vector2(myPos.x - mapPos.x, myPos.z - mapPos.z));
            xmlElement.SetAttribute("uid", uid.ToString());
            xmlElement.SetAttribute("id", id.ToString());
            xmlElement.SetAttribute("name", name);
            xmlElement.SetAttribute("pos", string.Format("{0},{1},{2}", (myPos.x - mapPos.x).ToString(), (myPos.y - mapPos.y).ToString(), (myPos.z - mapPos.z).ToString()));
            string forwardStr = string.Format("{0},{1},{2}", gameObject.transform.forward.x, gameObject.transform.forward.y, gameObject.transform.forward.z);
            xmlElement.SetAttribute("forward", forwardStr);
            xmlElement.SetAttribute("campGroup", campGroup.ToString());
            xmlElement.SetAttribute("customTag", customTag);
            return xmlElement;
        }

        public void SynchronieXML(Game.Brivotra.MonsterSegExecutionConfigVo monsterVo)
        {
            uid = monsterVo.uid;
            id = monsterVo.id;
            name = monsterVo.name;
            // Enum.Parse throws if campGroup is not the name of a CampGroupType member, and the
            // match is case-sensitive.
            campGroup = (CampGroupType)Enum.Parse(typeof(CampGroupType), monsterVo.campGroup);
            pos.x = monsterVo.pos.x;
            pos.y = monsterVo.pos.y;
            pos.z = monsterVo.pos.z;
            // Config pos is map-relative, with y as height above the map's terrain, as MakeXML writes it.
            Vector3 mapPos = map.gameObject.transform.position;
            mapPos.y = map.GetPostionHeight(new Vector2(pos.x, pos.z));
            transform.position = pos + mapPos;

            forward.x = monsterVo.forward.x;
            forward.y = monsterVo.forward.y;
            forward.z = monsterVo.forward.z;

            // Setting transform.forward turns the object to face the stored direction, so any roll
            // about that direction is not restored.
            transform.forward = forward;
            name = monsterVo.name;
        }
    }
}
