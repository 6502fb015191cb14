/*
 * Manages a list of NGUI grid rows. It keeps one prefab instance per data entry, each paired with
 * a controller of type T created by reflection. Setting tabledata grows the instance pool or hides
 * the surplus, then pushes each data object into its controller, refreshes the selection state and
 * asks the grid to lay out again. The pool never shrinks: hidden instances are reused later. Close
 * only hides the rows, while Destroy tears down every instance. m_prefab_pool and m_subItemData
 * must stay the same length, with entry i of one matching entry i of the other.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Game.Brivotra
{
    /// <summary>
    /// 利用UIGrid管理子项列表
    /// </summary>
    public class GridHelper<T> where T : SubItemData
    {
        UIGrid m_grid;
        GameObject m_subItemPrefab;
        System.Type m_subItemType; //子项UI代码源，和m_subItemPrefab配置配套使用

        string itemName;//子项名字只会取一次，用于方便调试的重命名
        System.Type m_type = null;

        object[] m_data = null; //界面数据
        List<GameObject> m_prefab_pool = new List<GameObject>(); //UI控件
        List<SubItemData> m_subItemData = new List<SubItemData>(); //对应UI控件的控制类
        int m_currentIndex = -1;//当前选择子项
        int index_count = 0;

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="grid">UIGrid组件</param>
        /// <param name="subItemPrefab">子项UI组件，可以通过NGUI的Prefab界面生成，可配套多个SubItemData不同的sdUI算法代码</param>
        public GridHelper(UIGrid grid, GameObject subItemPrefab)
        {
            m_grid = grid;
            m_subItemPrefab = subItemPrefab;
            // The template is deactivated so it stays hidden. Clones are activated only when
            // UpdateTable assigns them data.
            m_subItemPrefab.SetActive(false);
            itemName = subItemPrefab.name;
            index_count = 0;
            m_currentIndex = -1;
            m_type = typeof(T);
        }

        /// <summary>
        /// 初始化/刷新表格数据
        /// </summary>
        public object[] tabledata
        {
            get
            {
                // Returns the controllers for the current data count, not the raw data. For
                // example, with 3 entries and a pool of 5, only the first 3 controllers are
                // returned.
                List<SubItemData> list = new List<SubItemData>();
                for (int i = 0; i < m_data.Length; i++)
                {
                    list.Add(m_subItemData[i]);
                }
                return list.ToArray();
            }
            set
            {
                m_data = value;
                if (m_data == null)
                {
                    // Null input is replaced with an empty array. UpdateTable then hides every
                    // pooled row instead of failing on a null length.
                    List<SubItemData> list1 = new List<SubItemData>();
                    list1.Clear();
                    m_data = list1.ToArray();
                }
                UpdateTable();
            }
        }

        /// <summary>
        /// 获取某item的数据，代码里用到可读
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public SubItemData this[int index]
        {
            get
            {
                // Hidden pooled rows beyond the data count are still returned. Null is returned
                // only past the end of the pool.
                if (index < m_subItemData.Count)
                {
                    return m_subItemData[index];
                }
                return null;
            }
        }

        /// <summary>
        /// 销毁后不允许继续使用
        /// </summary>
        public void Destroy()
        {
            m_data = null;
            while (m_prefab_pool.Count > 0)
            {
                // Removes pairs from the front, so controller and instance stay matched. OnDestroy
                // runs before the GameObject is destroyed.
                SubItemData obj = m_subItemData[0];
                m_subItemData.RemoveAt(0);
                GameObject droplistItem = m_prefab_pool[0];
                m_prefab_pool.RemoveAt(0);
                obj.OnDestroy();
                GameObject.Destroy(droplistItem);
            }
            m_subItemData.Clear();
            m_prefab_pool.Clear();
        }

        /// <summary>
        /// 当前选择项索引设置和获取
        /// </summary>
        public int currentIndex
        {
            get
            {
                return m_currentIndex;
            }
            set
            {
                // Only stores the index. Visuals change on the next tabledata assignment, or
                // through SetSelected.
                m_currentIndex = value;
            }
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        private void UpdateTable()
        {
            //先看是否需要调整数组大小
            if (m_data.Length < m_prefab_pool.Count)
            {
                // For example, 3 entries with 5 pooled rows hides rows 3 and 4. With 7 entries, 2
                // new rows are created. Afterwards the pool is at least as long as the data.
                UnActiveItem();
            }
            else if (m_data.Length > m_prefab_pool.Count)
            {
                NewItem();
            }
            //刷新数据
            for (int i = 0; i < m_data.Length; i++)
            {
                m_prefab_pool[i].SetActive(true);
                m_subItemData[i].data = m_data[i];
                // UpdateItem runs after data is assigned, so the controller renders the new entry.
                // Exactly the row at currentIndex ends up selected. If currentIndex is -1 or out
                // of range, no row is selected.
                m_subItemData[i].UpdateItem();//根据数据自行子项刷新UI显示
                //选择状态刷新
                if(currentIndex != i)
                {
                    m_subItemData[i].SetSelected(false);
                }else
                {
                    m_subItemData[i].SetSelected(true);
                }
            }
            // 得到刷新Grid的效果
            m_grid.repositionNow = true;
        }

        // 多出来的界面隐藏
        private void UnActiveItem()
        {
            // OnClose is called only for rows that are still active. Shrinking twice therefore
            // does not close the same row twice.
            for (int i = m_data.Length; i < m_prefab_pool.Count; i++)
            {
                if (m_prefab_pool[i].activeSelf)
                {
                    m_prefab_pool[i].SetActive(false);
                    m_subItemData[i].OnClose();
                }
            }
        }
        // 创建需要的item
        private void NewItem()
        {
            int iNum = m_data.Length - m_prefab_pool.Count;
            int index = m_prefab_pool.Count;
            for (int i = 0; i < iNum; i++)
            {
                // Clones are named by pool position. For example, a prefab named Item with 2 rows
                // already pooled produces Item_2.
                GameObject insObj = Object.Instantiate(m_subItemPrefab) as GameObject;
                Tools.SetParent(insObj.transform, m_grid.gameObject.transform);
                insObj.name = itemName + "_" + index.ToString();
                m_prefab_pool.Add(insObj);
                index++;
                // T needs a public parameterless constructor for Activator to create it. SetItemGO
                // runs the controller's Awake before the index is assigned, so the index still
                // reads 0 inside Awake.
                SubItemData dropListItem = System.Activator.CreateInstance(m_type) as SubItemData;
                dropListItem.SetItemGO(insObj);
                // index_count advances in step with the pool, so each controller's index equals
                // its position in the list.
                dropListItem.index = index_count++;
                m_subItemData.Add(dropListItem);
                insObj.SetActive(false);
            }
        }

        /// <summary>
        /// 界面关闭不销毁只是关闭了显示的调用
        /// </summary>
        public void Close()
        {
            if (m_data == null)
            {
                return;
            }
            // Leaves m_data in place. Rows return only when tabledata is assigned again.
            for (int i = 0; i < m_data.Length; i++)
            {
                if (m_prefab_pool[i].activeSelf)
                {
                    m_prefab_pool[i].SetActive(false);
                    m_subItemData[i].OnClose();
                }
            }
        }

        public void SetSelected(int index)
        {
            if(index == currentIndex)
            {
                return;
            }
            if (currentIndex != -1)
            {
                m_subItemData[currentIndex].SetSelected(false);
            }
            // An index at or beyond the data count still deselects the old row but keeps
            // currentIndex. For example, with 3 entries, SetSelected(5) leaves no row highlighted.
            // Passing -1 clears the selection.
            if (m_data != null && m_data.Length > 0 && index < m_data.Length)
            {
                currentIndex = index;
                if (currentIndex != -1)
                {
                    m_subItemData[currentIndex].SetSelected(true);
                }
            }
        }
    }
}
