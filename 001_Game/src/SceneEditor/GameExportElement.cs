/*
 * Base component for editor objects that export themselves to XML. It carries the numeric id and
 * finds the nearest GameScene or GameMap on this object or on an ancestor. Subclasses override
 * MakeXML, and the base version returns null.
 */
#region Namespaces
using UnityEngine;
using System.Xml;
#endregion

namespace SceneEditor
{
    public class GameExportElement : MonoBehaviour,IGameElementExportEvent
    {
        public int id;
        
        public GameScene scene
        {
            get
            {
                GameScene gameScen = null;
                GameObject obj = this.gameObject;
                // The loop checks each object that still has a parent, and the root is checked
                // after the loop. A component on the object itself is therefore found first, and
                // null means there is none anywhere up the chain.
                while(gameScen == null && obj.transform.parent != null)
                {
                    gameScen = obj.GetComponent<GameScene>();
                    obj = obj.transform.parent.gameObject;
                }
                if(gameScen == null)
                {
                    gameScen = obj.GetComponent<GameScene>();
                }
                return gameScen;
            }
        }
        
        public GameMap map
        {
            get
            {
                GameMap map = null;
                GameObject obj = this.gameObject;
                while(map == null && obj.transform.parent != null)
                {
                    map = obj.GetComponent<GameMap>();
                    obj = obj.transform.parent.gameObject;
                }
                if(map == null)
                {
                    map = obj.GetComponent<GameMap>();
                }
                return map;
            }
        }
        
        //导出事件
        public virtual XmlElement MakeXML(XmlDocument xmlDoc)
        {
            return null;
        }
    }
}
