/*
 * Base widget that subscribes to changes in data objects, lists and tables and forwards them to
 * hooks that subclasses can override. Each Register method builds a lambda that captures the
 * source. It stores that lambda in a dictionary keyed by the source, or by the source plus a
 * property or event name, and adds it to the source. The matching UnRegister call removes that
 * same stored delegate, so each registration must be undone through this class. A duplicate
 * registration returns false and adds nothing. An optional scan replays the current contents as if
 * they had just arrived.
 */
using System.Collections.Generic;

namespace Game.Brivotra
{
    public class NxDataWidget : NxBasicWidget
    {
        /// <summary>
        /// Filled on first read by roleNxData.
        /// </summary>
        private NxData m_roleNxData = null;
        /// <summary>
        /// Notify handlers per data object and event name. The value is the exact delegate given to
        /// AddNotify, so RemoveNotify can later be given the same instance.
        /// </summary>
        private Dictionary<DataMsgKey,NxEvent.NxOnEvent> m_listDataMsg = new Dictionary<DataMsgKey,NxEvent.NxOnEvent>();
        private Dictionary<ListMsgKey, NxEvent.NxOnEvent> m_listListMsg = new Dictionary<ListMsgKey, NxEvent.NxOnEvent>();
        private Dictionary<TableMsgKey, NxEvent.NxOnEvent> m_listTableMsg = new Dictionary<TableMsgKey, NxEvent.NxOnEvent>();
        /// <summary>
        /// Property-change handlers per data object and property, kept so that UnRegisterData can
        /// pass the same delegate instance to RemoveEvent.
        /// </summary>
        private Dictionary<DataKey, NxData.NxDataOnData> m_listDataEvent = new Dictionary<DataKey, NxData.NxDataOnData>();
        /// <summary>
        /// One pair of add and delete handlers per list instance.
        /// </summary>
        private Dictionary<NxListData, ListValue> m_listListEvent = new Dictionary<NxListData, ListValue>();
        /// <summary>
        /// One pair of add and delete handlers per table instance.
        /// </summary>
        private Dictionary<NxTableData, TableValue> m_listTableEvent = new Dictionary<NxTableData, TableValue>();

        /// <summary>
        /// Returns false for null data or for a pair that is already registered. With bScan set and
        /// the property not empty, ReplaceData is called once with the current value as both the
        /// old and the new value. This lets a subclass set up its display from existing data.
        /// </summary>
        public bool RegisterData(NxData data, string strProtery, string strContext = "", object objArgs = null, bool bScan = false)
        {
            if (data == null)
            {
                return false;
            }

            // Default struct equality compares both fields, so a new key with the same data object
            // and an equal property string finds the stored entry.
            DataKey key = new DataKey(data, strProtery);
            if (m_listDataEvent.ContainsKey(key))
            {
                return false;
            }

            // The lambda captures data, because the event arguments do not carry the source
            // object.
            m_listDataEvent.Add(key, (string strKey, object fromValue, object toValue, string context, object args)=>
                {
                    ReplaceData(data, strKey, fromValue, toValue, context, args);
                });
            // The stored delegate is passed, not a new lambda, so UnRegisterData can remove
            // exactly this instance.
            data.AddEvent(strProtery, m_listDataEvent[key], strContext, objArgs);

            if (bScan && !data.IsEmpty(strProtery))
            {
                ReplaceData(data, strProtery, data[strProtery], data[strProtery], strContext, objArgs);
            }

            return true;
        }

        public void UnRegisterData(NxData data, string strProtery)
        {
            // Builds an equal key to find the stored delegate. A pair that was never registered is
            // ignored.
            DataKey key = new DataKey(data, strProtery);
            if (m_listDataEvent.ContainsKey(key))
            {
                data.RemoveEvent(strProtery, m_listDataEvent[key]);
                m_listDataEvent.Remove(key);
            }
        }

        /// <summary>
        /// Returns false for a null list or one that is already registered. Both handlers get the
        /// list through the captured variable. With bScan, AddListData runs for each current item
        /// in index order. For example, a list of 3 items gives calls for indexes 0, 1 and 2.
        /// </summary>
        public bool RegisterList(NxListData listData, string strContext = "", object objArgs = null, bool bScan = false)
        {
            if (listData == null)
            {
                return false;
            }

            if (m_listListEvent.ContainsKey(listData))
            {
                return false;
            }

            ListValue value = new ListValue((int index, NxData data, string context, object args)=>
                {
                    AddListData(listData, index, data, context, args);
                }, (int index, NxData data, string context, object args) =>
                {
                    DelListData(listData, index, data, context, args);
                });

            listData.AddAddEvent(value.addFuc, strContext, objArgs);
            listData.AddDelEvent(value.delFuc, strContext, objArgs);
            m_listListEvent.Add(listData, value);

            if (bScan)
            {
                for (int i = 0; i < listData.Count; ++i)
                {
                    AddListData(listData, i, listData[i], strContext, objArgs);
                }
            }

            return true;
        }

        /// <summary>
        /// Removes both handlers using the delegates stored at registration. A list that is not
        /// registered is ignored.
        /// </summary>
        public void UnRegisterList(NxListData listData)
        {
            if (m_listListEvent.ContainsKey(listData))
            {
                listData.RemoveAddEvent(m_listListEvent[listData].addFuc);
                listData.RemoveDelEvent(m_listListEvent[listData].delFuc);
                m_listListEvent.Remove(listData);
            }
        }

        /// <summary>
        /// Follows the same pattern as RegisterList for tables. The scan calls AddTableData for
        /// every current key, in the table's key enumeration order.
        /// </summary>
        public bool RegisterTable(NxTableData tableData, string strContext = "", object objArgs = null, bool bScan = false)
        {
            if (tableData == null)
            {
                return false;
            }

            if (m_listTableEvent.ContainsKey(tableData))
            {
                return false;
            }

            TableValue value = new TableValue((object key, NxData data, string context, object args) =>
            {
                AddTableData(tableData, key, data, context, args);
            }, (object key, NxData data, string context, object args) =>
            {
                DelTableData(tableData, key, data, context, args);
            });

            tableData.AddAddEvent(value.addFuc, strContext, objArgs);
            tableData.AddDelEvent(value.delFuc, strContext, objArgs);
            m_listTableEvent.Add(tableData, value);

            if (bScan)
            {
                foreach (var index in tableData.Keys)
                {
                    AddTableData(tableData, index, tableData[index], strContext, objArgs);
                }
            }

            return true;
        }

        public void UnRegisterTable(NxTableData tableData)
        {
            if (m_listTableEvent.ContainsKey(tableData))
            {
                tableData.RemoveAddEvent(m_listTableEvent[tableData].addFuc);
                tableData.RemoveDelEvent(m_listTableEvent[tableData].delFuc);
                m_listTableEvent.Remove(tableData);
            }
        }

        /// <summary>
        /// Returns false if this data object and event name are already registered. Otherwise,
        /// notifications are forwarded to OnDataNotify together with the source data.
        /// </summary>
        public bool RegisterDataNotify(NxData data, string strEvent, string strContext = "", object args = null)
        {
            DataMsgKey key = new DataMsgKey(data, strEvent);
            if (m_listDataMsg.ContainsKey(key))
            {
                return false;
            }

            m_listDataMsg.Add(key, (string eventName, string context, object objArg) => 
                {
                    OnDataNotify(data, eventName, context, objArg);
                });
            data.AddNotify(strEvent, m_listDataMsg[key], strContext, args);

            return true;
        }

        public void UnRegisterDataNotify(NxData data, string strEvent)
        {
            DataMsgKey key = new DataMsgKey(data, strEvent);
            if (m_listDataMsg.ContainsKey(key))
            {
                data.RemoveNotify(strEvent, m_listDataMsg[key]);
                m_listDataMsg.Remove(key);
            }
        }

        /// <summary>
        /// Keyed by list and event name. Each notification reaches OnListNotify together with the
        /// list it came from.
        /// </summary>
        public bool RegisterListNotify(NxListData list, string strEvent, string strContext, object args = null)
        {
            ListMsgKey key = new ListMsgKey(list, strEvent);
            if (m_listListMsg.ContainsKey(key))
            {
                return false;
            }


            m_listListMsg.Add(key, (string eventName, string context, object objArg) =>
                {
                    OnListNotify(list, eventName, context, objArg);
                });
            list.AddNotify(strEvent, m_listListMsg[key], strContext, args);

            return true;
        }

        public void UnRegisterListNotify(NxListData list, string strEvent)
        {
            ListMsgKey key = new ListMsgKey(list, strEvent);
            if (m_listListMsg.ContainsKey(key))
            {
                list.RemoveNotify(strEvent, m_listListMsg[key]);
                m_listListMsg.Remove(key);
            }
        }

        /// <summary>
        /// Keyed by table and event name. Each notification reaches OnTableNotify together with the
        /// table it came from.
        /// </summary>
        public bool RegisterTableNotify(NxTableData table, string strEvent, string strContext, object args = null)
        {
            TableMsgKey key = new TableMsgKey(table, strEvent);
            if (m_listTableMsg.ContainsKey(key))
            {
                return false;
            }


            m_listTableMsg.Add(key, (string eventName, string context, object objArg) =>
            {
                OnTableNotify(table, eventName, context, objArg);
            });
            table.AddNotify(strEvent, m_listTableMsg[key], strContext, args);

            return true;
        }

        public void UnRegisterTableNotify(NxTableData table, string strEvent)
        {
            TableMsgKey key = new TableMsgKey(table, strEvent);
            if (m_listTableMsg.ContainsKey(key))
            {
                table.RemoveNotify(strEvent, m_listTableMsg[key]);
                m_listTableMsg.Remove(key);
            }
        }
        #region 外部调用接口
        /// <summary>
        /// Called by the registered handlers and by scans. A subclass can override this relay to
        /// act before, or instead of, OnReplaceData.
        /// </summary>
        public virtual void  ReplaceData(NxData data, string strKey, object fromValue, object toValue, string strContext, object args)
        {
            OnReplaceData(data, strKey, fromValue, toValue, strContext, args);
        }

        /// <summary>
        /// The list and table relays below follow the same rule. Each one is reached from the
        /// stored handlers and from scans, and forwards to its On hook.
        /// </summary>
        public virtual void AddListData(NxListData listdata, int index, NxData data, string strContext, object args)
        {
            OnAddListData(listdata, index, data, strContext, args);
        }

        public virtual void DelListData(NxListData listdata, int index, NxData data, string strContext, object args)
        {
            OnDelListData(listdata, index, data, strContext, args);
        }

        public virtual void AddTableData(NxTableData tabledata, object index, NxData data, string strContext, object args)
        {
            OnAddTableData(tabledata, index, data, strContext, args);
        }

        public virtual void DelTableData(NxTableData tabledata, object index, NxData data, string strContext, object args)
        {
            OnDelTableData(tabledata, index, data, strContext, args);
        }
        #endregion

        #region 内部实现接口
        /// <summary>
        /// The hooks are empty, so a subclass overrides only the ones it needs. A change with no
        /// override is ignored.
        /// </summary>
        public virtual void OnReplaceData(NxData data, string strKey, object fromValue, object toValue, string strContext, object args)
        {
        }

        public virtual void OnAddListData(NxListData listdata, int index, NxData data, string strContext, object args)
        {
        }

        public virtual void OnDelListData(NxListData listdata, int index, NxData data, string strContext, object args)
        {
        }

        public virtual void OnAddTableData(NxTableData tabledata, object index, NxData data, string strContext, object args)
        {
        }

        public virtual void OnDelTableData(NxTableData tabledata, object index, NxData data, string strContext, object args)
        {
        }

        public virtual void OnDataNotify(NxData data, string strEvent, string strContext, object args)
        {
        }

        public virtual void OnListNotify(NxListData data, string strEvent, string strContext, object args)
        {
        }

        public virtual void OnTableNotify(NxTableData data, string strEvent, string strContext, object args)
        {
        }
        #endregion

        /// <summary>
        /// Read from RoleInfoModel the first time and then cached. If the value read is null, the
        /// next read tries again.
        /// </summary>
        protected NxData roleNxData
        {
            get
            {
                if (m_roleNxData == null)
                {
                    m_roleNxData = RoleInfoModel.Instance.roleBasicInfo;
                }
                return m_roleNxData;
            }
        }

        #region 节本类型定义
        /// <summary>
        /// These key structs have no Equals override. Default struct equality compares both fields,
        /// which is enough for them to work as dictionary keys.
        /// </summary>
        struct DataMsgKey
        {
            public NxData data;
            public string strProtery;
            public DataMsgKey(NxData data, string strProtery)
            {
                this.data = data;
                this.strProtery = strProtery;
            }
        }

        struct ListMsgKey
        {
            public NxListData list;
            public string strProtery;
            public ListMsgKey(NxListData list, string strProtery)
            {
                this.list = list;
                this.strProtery = strProtery;
            }
        }

        struct TableMsgKey
        {
            public NxTableData table;
            public string strProtery;
            public TableMsgKey(NxTableData table, string strProtery)
            {
                this.table = table;
                this.strProtery = strProtery;
            }
        }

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

        /// <summary>
        /// Holds the exact add and delete delegates given to a list, so that both can be removed
        /// later.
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

        /// <summary>
        /// The table counterpart of ListValue.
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
        #endregion
    }
}
