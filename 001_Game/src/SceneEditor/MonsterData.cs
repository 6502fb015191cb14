/*
 * Plain data holders for editor lists. Each class below BaseData inherits its id, name and
 * selected and shown flags, which start false and true. Monster, NPC, portal and jump entries add
 * a resource id and tag, and monsters also add a level.
 */
#region Namespaces
using UnityEngine;
#endregion


namespace SceneEditor
{
    public class BaseData
    {
        public int id;
        public string name;
        public bool isSelected = false;
        public bool isShow = true;
    }
    
    public class SceneData:BaseData
    {
        
    }
    
    public class MonsterData:BaseData
    {
        public string resId;
        public string resTag;
        public int lv;
    }
    
    public class NpcData:BaseData
    {
        public string resId;
        public string resTag;
    }
    
    public class MapElementData:BaseData
    {
    }
    
    public class PortalData:BaseData
    {
        public string resId;
        public string resTag;
    }
    
    public class JumpData:BaseData
    {
        public string resId;
        public string resTag;
    }
}
