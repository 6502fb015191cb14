/*
 * Has the same pooled-row design as GridHelper but lays rows out with an NGUI UITable. Assigning
 * tabledata creates rows from the prefab or hides the surplus, binds each data object to its
 * controller of type T, refreshes the highlight from currentIndex and repositions the table. Rows
 * are reused and never removed except by Destroy, after which the helper must not be used. Close
 * hides rows without changing the data.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Game.Brivotra
{
    /// <summary>
    /// 利用UITable增加UIGrid和UITable的兼容性
    /// </summary>
    public class TableHelper<T> where T : SubItemData
    {
        UITable m_table;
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
        /// <param name="table">UITable组件</param>
        /// <param name="subItemPrefab">子项UI组件，可以通过NGUI的Prefab界面生成，可配套多个SubItemData不同的sdUI算法代码</param>
        public TableHelper(UITable table, GameObject subItemPrefab)
        {
            m_table = table;
            m_subItemPrefab = subItemPrefab;
            // Keeps the template hidden. Only clones are shown.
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
                // Gives back controllers, one per current data entry, rather than the data
                // objects.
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
                    // A null assignment becomes an empty array, so every row gets hidden.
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
                // Answers for any pooled row, including hidden ones. Past the pool it returns
                // null.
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
                // Each pair is removed from the front together, so the controller's OnDestroy runs
                // while its GameObject still exists.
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
                // No visual change happens here. The highlight follows on the next data
                // assignment.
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
                UnActiveItem();
            }
            else if (m_data.Length > m_prefab_pool.Count)
            {
                NewItem();
            }
            //刷新数据
            for (int i = 0; i < m_data.Length; i++)
            {
                // A row is activated before UpdateItem, so reused hidden rows come back with fresh
                // data.
                m_prefab_pool[i].SetActive(true);
                m_subItemData[i].data = m_data[i];
                m_subItemData[i].UpdateItem();//根据数据自行子项刷新UI显示
                //选择状态刷新
                if (currentIndex != i)
                {
                    m_subItemData[i].SetSelected(false);
                }
                else
                {
                    m_subItemData[i].SetSelected(true);
                }
            }
            // Reposition lays out the rows immediately. repositionNow asks for another pass on the
            // table's next update.
            m_table.Reposition();
            m_table.repositionNow = true;
        }

        // 多出来的界面隐藏
        private void UnActiveItem()
        {
            for (int i = m_data.Length; i < m_prefab_pool.Count; i++)
            {
                // Skips rows that are already hidden, so OnClose runs once per hide.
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
                GameObject insObj = Object.Instantiate(m_subItemPrefab) as GameObject;
                Tools.SetParent(insObj.transform, m_table.gameObject.transform);
                // The suffix is the pool position, for example Item_4 for the fifth row.
                insObj.name = itemName + "_" + index.ToString();
                m_prefab_pool.Add(insObj);
                index++;
                SubItemData dropListItem = System.Activator.CreateInstance(m_type) as SubItemData;
                // Awake runs inside SetItemGO, before the index is assigned below.
                dropListItem.SetItemGO(insObj);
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
            // Hides only rows for the current data. The stored data stays and is shown again on
            // the next assignment.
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
            if (index == currentIndex)
            {
                return;
            }
            if (currentIndex != -1)
            {
                m_subItemData[currentIndex].SetSelected(false);
            }
            // Out-of-range indices clear the old highlight but keep currentIndex. Passing -1
            // clears the selection, and nothing gets highlighted.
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
