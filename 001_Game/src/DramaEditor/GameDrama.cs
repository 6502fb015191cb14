/*
 * Keeps the single GameDrama root in the scene and the manager that numbers and checks the drama
 * objects under it. GameDrama marks the root, and CreateGameDrama adds one only when
 * GameDramaManager finds none. GameDramaManager is a lazily created singleton that holds no data
 * of its own: every call searches the scene again, finding the root with FindObjectOfType and then
 * listing components under it. CreateUid hands out numbers when objects are created,
 * CheckRepeatGameObjId reports clashing ids within one kind, and AllcateGameObjUID renumbers each
 * kind from 1. Every method that reaches GetGameDrama needs the root to exist.
 */
#region Namespaces
using System.Collections.Generic;
using UnityEngine;
#endregion


namespace DramaEditor
{
    public class GameDrama : MonoBehaviour
    {
        public int sceneId;
        public string name;
        
        //得到GameDrama对象
        public static void CreateGameDrama()
        {
            // Nothing is created when a GameDrama is already found, so repeated calls add no
            // second root.
            if(GameDramaManager.GetInstance().GetGameDrama() == null)
            {
                GameObject gameDramaObj = new GameObject("GameDrama");
                GameDrama gameDrama = gameDramaObj.AddComponent<GameDrama>();
            }
        }
    }

    public class GameDramaManager
    {
        //唯一实例
        private static GameDramaManager instance;
        
        //构造方法
        private GameDramaManager()
        {
            
        }
        
        //创建唯一实例
        public static GameDramaManager GetInstance()
        {
            // The instance is built and Init runs only on the first access; later calls return the
            // same object.
            if (instance == null)
            {
                instance = new GameDramaManager();
                instance.Init();
            }
            
            return instance;
        }

        //默认初始化方法
        private void Init()
        {
            
        }
        
        private bool CheckListValue(List<int> list, int value, string tag)
        {
            if (list.Contains(value))
            {
                return true;
            }
            else
            {
                list.Add(value);
            }
            return false;
        }
        
        //检查是否有重复的GameObj
        public bool CheckRepeatGameObjId()
        {
            // Ids must be unique only within one kind, because the list is cleared before each
            // kind, so a segment and a terminal may both be 3. The method returns true at the
            // first repeat, for example segments with ids 1, 2, 2, without checking the later
            // kinds.
            List<int> objList = new List<int>();
            objList.Clear();
            Drama[] dramaArray = GetGameDrama().GetComponentsInChildren<Drama>();
            foreach (Drama chd in dramaArray)
            {
                if (CheckListValue(objList, chd.id, "Drama"))
                {
                    return true;
                }
            }
            
            objList.Clear();
            DramaSegment[] segmentArray = GetGameDrama().GetComponentsInChildren<DramaSegment>();
            foreach (DramaSegment seg in segmentArray)
            {
                if (CheckListValue(objList, seg.id, "Segment"))
                {
                    return true;
                }
            }
            
            objList.Clear();
            DramaSegCondition[] condArray = GetGameDrama().GetComponentsInChildren<DramaSegCondition>();
            foreach (DramaSegCondition cond in condArray)
            {
                if (CheckListValue(objList, cond.id, "SegmentCondition"))
                {
                    return true;
                }
            }
            
            objList.Clear();
            DramaSegExecution[] execArray = GetGameDrama().GetComponentsInChildren<DramaSegExecution>();
            foreach (DramaSegExecution exec in execArray)
            {
                if (CheckListValue(objList, exec.id, "SegmentExecution"))
                {
                    return true;
                }
            }
            
            objList.Clear();
            DramaSegTerminal[] termArray = GetGameDrama().GetComponentsInChildren<DramaSegTerminal>();
            foreach (DramaSegTerminal term in termArray)
            {
                if (CheckListValue(objList, term.id, "SegmentTerminal"))
                {
                    return true;
                }
            }
            
            return false;
        }

        //分配新的Unique ID
        public void AllcateGameObjUID()
        {
            // Renumbers each kind in hierarchy order as 1, 2, 3 and renames the objects to match,
            // so three executions become Execution_1 to Execution_3. Drama components are not
            // renumbered here, and components on inactive objects are not listed, so they keep
            // their ids.
            DramaSegment[] segmentArray = GetGameDrama().GetComponentsInChildren<DramaSegment>();
            for (int i = 0; i < segmentArray.Length; i++)
            {
                segmentArray[i].id = i + 1;
                segmentArray[i].name = "Segment_" + (i + 1).ToString();
            }

            DramaSegCondition[] condArray = GetGameDrama().GetComponentsInChildren<DramaSegCondition>();
            for (int i = 0; i < condArray.Length; i++)
            {
                condArray[i].id = i + 1;
                condArray[i].name = "Condition_" + (i + 1).ToString();
            }

            DramaSegExecution[] execArray = GetGameDrama().GetComponentsInChildren<DramaSegExecution>();
            for (int i = 0; i < execArray.Length; i++)
            {
                execArray[i].id = i + 1;
                execArray[i].name = "Execution_" + (i + 1).ToString();
            }

            DramaSegTerminal[] termArray = GetGameDrama().GetComponentsInChildren<DramaSegTerminal>();
            for (int i = 0; i < termArray.Length; i++)
            {
                termArray[i].id = i + 1;
                termArray[i].name = "Terminal_" + (i + 1).ToString();
            }
        }
        
        public GameObject GetGameDrama()
        {
            // FindObjectOfType returns one active GameDrama, or null when none is active.
            GameDrama gameDrama = MonoBehaviour.FindObjectOfType<GameDrama>();
            if(gameDrama != null)
            {
                return gameDrama.gameObject;
            }
            return null;
        }

        public int CreateUid<T>() where T : Component
        {
            // The next number is the count of T components under the root plus one: with 4
            // segments present, the result is 5.
            GameObject gameDramaObj = GetGameDrama();
            T[] array = gameDramaObj.GetComponentsInChildren<T>();
            return array.Length + 1;
        }
    }    
}
