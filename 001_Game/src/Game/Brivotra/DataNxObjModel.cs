/*
 * Tracks change subscriptions on NxData properties, NxListData lists and NxTableData tables, and
 * routes each notification to a virtual handler that subclasses override. Each Register call
 * builds a wrapper delegate that captures the source object, passes it to the source's add-event
 * method and stores it, so the matching UnRegister call can hand back that exact delegate instance
 * for removal. A source that is already registered is refused with false, so one model never holds
 * two handlers for the same source. With bScan, the current contents are replayed through the
 * handlers right after subscribing, so a subclass can build its initial state through the same
 * path as later updates.
 */
using System.Collections.Generic;

namespace Game.Brivotra
{
    /// <summary>
    /// NxData數據綁定基類
    /// </summary>
    public class DataNxObjModel : NxObjModel
    {
        //數據注冊
        Dictionary<DataKey, NxData.NxDataOnData> m_listDataEvent = new Dictionary<DataKey, NxData.NxDataOnData>();

        /// <summary>
        /// Dictionary key pairing a data object with a property name; default struct equality
        /// compares both fields, so the same property on two data objects gives two separate
        /// entries.
        /// </summary>
        struct DataKey
        {
            public NxData data;
            public string strProtery;
            public DataKey(NxData data, string strProtery)
            {
                this.data = data;
                this.strProtery = strProtery;
            }
        }

        //數據鏈表注冊
        Dictionary<NxListData, ListValue> m_listListEvent = new Dictionary<NxListData, ListValue>();
        /// <summary>
        /// Holds the add and delete delegates given to a list, kept so UnRegisterList can remove
        /// those same instances.
        /// </summary>
        struct ListValue
        {
            public NxListData.NxListDataOnChange addFuc;
            public NxListData.NxListDataOnChange delFuc;
            public ListValue(NxListData.NxListDataOnChange addFuc, NxListData.NxListDataOnChange delFuc)
            {
                this.addFuc = addFuc;
                this.delFuc = delFuc;
            }
        }

        //數據表注冊
        Dictionary<NxTableData, TableValue> m_listTableEvent = new Dictionary<NxTableData, TableValue>();
        /// <summary>
        /// Same pairing for a table's add and delete delegates, used by UnRegisterTable.
        /// </summary>
        struct TableValue
        {
            public NxTableData.NxTableDataOnChange addFuc;
            public NxTableData.NxTableDataOnChange delFuc;
            public TableValue(NxTableData.NxTableDataOnChange addFuc, NxTableData.NxTableDataOnChange delFuc)
            {
                this.addFuc = addFuc;
                this.delFuc = delFuc;
            }
        }

        /************************************************************************/
        /* Nx數據操作                                                            */
        /************************************************************************/

        /// <summary>
        /// 注冊數據
        /// </summary>
        /// <param name="data"></param>
        /// <param name="strProtery"></param>
        /// <param name="strContext"></param>
        /// <param name="objArgs"></param>
        public bool RegisterData(NxData data, string strProtery, string strContext = "", object objArgs = null,bool bScan = false)
        {
            // A null source is refused before any key or delegate is built.
            if (null == data)
            {
                return false;
            }

            var key = new DataKey(data, strProtery);
            if (m_listDataEvent.ContainsKey(key))
            {
                return false;
            }
            // The lambda captures data so OnReplaceData learns which object changed, which the
            // event's own arguments do not carry.
            var fuc = new NxData.NxDataOnData((strKey, fromValue, toValue, context, args) => OnReplaceData(data, strKey, fromValue, toValue, context, args));
            m_listDataEvent.Add(key, fuc);
            data.AddEvent(strProtery, fuc, strContext, objArgs);

            if (bScan)
            {
                // The scan passes the current value as both old and new value, so a handler can
                // treat it as an initial fill rather than a change.
                OnReplaceData(data, strProtery, data[strProtery], data[strProtery], strContext, objArgs);
            }
            return true;
        }

        /// <summary>
        /// 解除注冊NxData屬性
        /// </summary>
        /// <param name="data"></param>
        /// <param name="strProtery"></param>
        public void UnRegisterData(NxData data, string strProtery)
        {
            var key = new DataKey(data, strProtery);
            // Unknown pairs are ignored; removal must use the stored delegate, because a freshly
            // built one would not match the subscribed instance.
            if (m_listDataEvent.ContainsKey(key))
            {
                data.RemoveEvent(strProtery, m_listDataEvent[key]);
                m_listDataEvent.Remove(key);
            }
        }

        /// <summary>
        /// 把NxListData所有Item添加到儲存清單并注冊NxListData改變事件
        /// </summary>
        /// <param name="listData"></param>
        /// <param name="strContext"></param>
        /// <param name="objArgs"></param>
        public bool RegisterList(NxListData listData, string strContext = "", object objArgs = null,bool bScan = false)
        {
            if (null == listData)
            {
                return false;
            }

            if (m_listListEvent.ContainsKey(listData))
            {
                return false;
            }

            // Both wrappers capture listData so the handlers learn which list fired.
            var codeAdd = new NxListData.NxListDataOnChange((index, data, context, args) => OnAddListData(listData, index, data, context, args));
            var codeDel = new NxListData.NxListDataOnChange((index, data, context, args) => OnDelListData(listData, index, data, context, args));

            listData.AddAddEvent(codeAdd, strContext, objArgs);
            listData.AddDelEvent(codeDel, strContext, objArgs);

            m_listListEvent.Add(listData, new ListValue(codeAdd, codeDel));

            if (bScan)
            {
                // Replays every existing item in index order, 0 to Count - 1, as if each had just
                // been added.
                for (int i = 0; i < listData.Count; i++)
                {
                    OnAddListData(listData, i, listData[i], strContext, objArgs);
                }
            }
            return true;
        }

        /// <summary>
        /// 把NxListData和清單卸載
        /// </summary>
        /// <param name="listData"></param>
        public void UnRegisterList(NxListData listData)
        {
            // A list that was never registered is ignored, while a null list makes the dictionary
            // lookup throw.
            if (m_listListEvent.ContainsKey(listData))
            {
                listData.RemoveAddEvent(m_listListEvent[listData].addFuc);
                listData.RemoveDelEvent(m_listListEvent[listData].delFuc);
                m_listListEvent.Remove(listData);
            }
        }

        /// <summary>
        /// 數據表注冊
        /// </summary>
        /// <param name="tableData"></param>
        /// <param name="strContext"></param>
        /// <param name="objArgs"></param>
        public bool RegisterTable(NxTableData tableData, string strContext = "", object objArgs = null, bool bScan = false)
        {
            if(null==tableData)
            {
                return false;
            }

            if(m_listTableEvent.ContainsKey(tableData))
            {
                return false;
            }

            var codeAdd = new NxTableData.NxTableDataOnChange((key, data, context, args) => OnAddTableData(tableData, key, data, context, args));
            var codeDel = new NxTableData.NxTableDataOnChange((key, data, context, args) => OnDelTableData(tableData, key, data, context, args));
            
            tableData.AddAddEvent(codeAdd, strContext, objArgs);
            tableData.AddDelEvent(codeDel, strContext, objArgs);

            m_listTableEvent.Add(tableData, new TableValue(codeAdd, codeDel));

            if (bScan)
            {
                // Replays each existing entry with its key, in whatever order the table's Keys
                // yields them.
                foreach (var key in tableData.Keys)
                {
                    OnAddTableData(tableData, key, tableData[key], strContext, objArgs);
                }
            }
            return true;
        }

        /// <summary>
        /// 解除數據表
        /// </summary>
        /// <param name="tableData"></param>
        public void UnRegisterTable(NxTableData tableData)
        {
            // Unregistered tables are ignored; both stored delegates are removed before the entry
            // is dropped.
            if (m_listTableEvent.ContainsKey(tableData))
            {
                tableData.RemoveAddEvent(m_listTableEvent[tableData].addFuc);
                tableData.RemoveDelEvent(m_listTableEvent[tableData].delFuc);
                m_listTableEvent.Remove(tableData);
            }
        }

        /// <summary>
        /// Empty by default; it receives live property changes and the bScan replay.
        /// </summary>
        public virtual void OnReplaceData(NxData data, string strKey, object fromValue, object toValue, string strContext, object args)
        {

        }

        /// <summary>
        /// Receives list additions and the bScan replay, with the source list as first argument.
        /// </summary>
        public virtual void OnAddListData(NxListData listdata, int index, NxData data, string strContext, object args)
        {

        }

        /// <summary>
        /// Receives list removals; nothing in this class calls it directly.
        /// </summary>
        public virtual void OnDelListData(NxListData listdata, int index, NxData data, string strContext, object args)
        {

        }

        /// <summary>
        /// 添加清單
        /// </summary>
        /// <param name="tabledata"></param>
        /// <param name="index"></param>
        /// <param name="data"></param>
        public virtual void OnAddTableData(NxTableData tabledata, object index, NxData data, string strContext, object args)
        {

        }
        /// <summary>
        /// 刪除渲染
        /// </summary>
        /// <param name="tabledata"></param>
        /// <param name="index"></param>
        /// <param name="data"></param>
        public virtual void OnDelTableData(NxTableData tabledata, object index, NxData data, string strContext, object args)
        {

        }
    }
}
