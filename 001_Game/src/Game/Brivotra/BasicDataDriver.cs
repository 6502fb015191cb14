/*
 * Turns change events from NxData properties, NxListData lists and NxTableData tables into
 * overridable methods on a driver. Each Register call builds a lambda that forwards the event
 * along with its source container. It subscribes that lambda on the container and keeps it in one
 * of six dictionaries, so the matching UnRegister call can pass the very same delegate back for
 * removal. Property, list and table changes go through a virtual
 * ReplaceData/AddListData/DelListData/AddTableData/DelTableData layer that forwards to empty On*
 * hooks. Named notifications go straight to OnDataNotify, OnListNotify or OnTableNotify. With
 * bScan set, the current contents are replayed through the same path when registering.
 */
using UnityEngine;

using System.Collections.Generic;

using Game.Brivotra;

namespace Game.Brivotra
{
	public class BasicDataDriver : BasicObjDriver
	{
		/// <summary>
		/// Dictionary key pairing a data object with a notification name. Default struct equality
		/// compares both fields, so registering the same object and name a second time counts as a
		/// duplicate.
		/// </summary>
		private struct DataMsgKey 
		{
			public NxData data;
			public string strProtery;
			public DataMsgKey(NxData data, string strProtery)
			{
				this.data = data;
				this.strProtery = strProtery;
			}
		}
		private struct ListMsgKey 
		{
			public NxListData list;
			public string strProtery;
			public ListMsgKey(NxListData list, string strProtery)
			{
				this.list = list;
				this.strProtery = strProtery;
			}
		}
		private struct TableMsgKey 
		{
			public NxTableData table;
			public string strProtery;
			public TableMsgKey(NxTableData table, string strProtery)
			{
				this.table = table;
				this.strProtery = strProtery;
			}
		}
		/// <summary>
		/// Key for property subscriptions: the same NxData watched under two different property
		/// names yields two distinct entries.
		/// </summary>
		private struct DataKey 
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
		/// Holds the add and remove delegates created for one list, so UnRegisterList can detach
		/// exactly those two instances.
		/// </summary>
		private struct ListValue 
		{
			public NxListData.NxListDataOnChange addFuc;
			public NxListData.NxListDataOnChange delFuc;
			public ListValue(NxListData.NxListDataOnChange addFuc, NxListData.NxListDataOnChange delFuc)
			{
				this.addFuc = addFuc;
				this.delFuc = delFuc;
			}
		}
		private struct TableValue 
		{
			public NxTableData.NxTableDataOnChange addFuc;
			public NxTableData.NxTableDataOnChange delFuc;
			public TableValue(NxTableData.NxTableDataOnChange addFuc, NxTableData.NxTableDataOnChange delFuc)
			{
				this.addFuc = addFuc;
				this.delFuc = delFuc;
			}
		}
		
		/// <summary>
		/// Each map stores the delegate handed to the container. A lambda written again at
		/// unregister time would be a new instance, so removal needs the stored one.
		/// </summary>
		private Dictionary<DataMsgKey, NxEvent.NxOnEvent> m_listDataMsg = new Dictionary<DataMsgKey, NxEvent.NxOnEvent>();
		private Dictionary<ListMsgKey, NxEvent.NxOnEvent> m_listListMsg = new Dictionary<ListMsgKey, NxEvent.NxOnEvent>();
		private Dictionary<TableMsgKey, NxEvent.NxOnEvent> m_listTableMsg = new Dictionary<TableMsgKey, NxEvent.NxOnEvent>();
		private Dictionary<DataKey, NxData.NxDataOnData> m_listDataEvent = new Dictionary<DataKey, NxData.NxDataOnData>();
		private Dictionary<NxListData, ListValue> m_listListEvent = new Dictionary<NxListData, ListValue>();
		private Dictionary<NxTableData, TableValue> m_listTableEvent = new Dictionary<NxTableData, TableValue>();
		
		public BasicDataDriver(int intKey):
			base(intKey)
		{
		}
		
		/// <summary>
		/// Subscribes to changes of one property of data and returns false for a null object or an
		/// already registered object/property pair. strContext and objArgs are passed to AddEvent,
		/// and the callback later receives its own context and args, which are forwarded as they
		/// arrive.
		/// </summary>
		public bool RegisterData(NxData data, string strProtery, string strContext = "", object objArgs = null, bool bScan = false)
		{
			if  (data == null)
			{
				return false;
			}
			
			DataKey objKey = new DataKey(data, strProtery);
			if (m_listDataEvent.ContainsKey(objKey))
			{
				return false;
			}
			
			m_listDataEvent.Add(objKey, (string strKey, object fromValue, object toValue, string context, object args) => {
				ReplaceData (data, strKey, fromValue, toValue, context, args);
			});
			// Subscribes the stored delegate, not a fresh lambda, so RemoveEvent in UnRegisterData
			// can match it.
			data.AddEvent(strProtery, m_listDataEvent[objKey], strContext, objArgs);
			
			// The initial scan is skipped when the property is empty. Otherwise it is reported as
			// a change from null to its current value, using the registration's own context and
			// args.
			if (bScan == true && !data.IsEmpty(strProtery))
			{
				ReplaceData(data, strProtery, null, data[strProtery], strContext, objArgs);
			}
			
			return true;
		}
		
		/// <summary>
		/// Unknown pairs are ignored, so calling this twice or without a prior registration does
		/// nothing.
		/// </summary>
		public void UnRegisterData(NxData data, string strProtery)
		{
			DataKey objKey = new DataKey(data, strProtery);
			if (m_listDataEvent.ContainsKey(objKey))
			{
				data.RemoveEvent(strProtery, m_listDataEvent[objKey]);
				m_listDataEvent.Remove(objKey);
			}
		}

		/// <summary>
		/// Watches a list for added and removed items. Null lists and lists already registered
		/// return false, so each list has at most one pair of handlers here.
		/// </summary>
		public bool RegisterList(NxListData listData, string strContext = "", object objArgs = null, bool bScan = false)
		{
			if  (listData == null)
			{
				return false;
			}
			
			if (m_listListEvent.ContainsKey(listData))
			{
				return false;
			}
			
			// Both lambdas capture listData, so the virtual methods learn which list raised the
			// event even though the delegate signature only carries index and item.
			ListValue objValue = new ListValue(
				(int index, NxData data, string context, object args) => {
					AddListData (listData, index, data, context, args);
				},
			    (int index, NxData data, string context, object args) => {
					DelListData (listData, index, data, context, args);
				}
			);
			
			listData.AddAddEvent( objValue.addFuc, strContext, objArgs );
			listData.AddDelEvent( objValue.delFuc, strContext, objArgs );
			m_listListEvent.Add(listData, objValue);
			
			// Replays existing items as adds in index order. For a list of 3 items, AddListData
			// runs with indices 0, 1 and 2.
			if (bScan)
			{
				for (int i=0; i<listData.Count; ++i)
				{
					AddListData( listData, i, listData[i], strContext, objArgs );
				}
			}
			
			return true;
		}
		
		public void UnRegisterList(NxListData listData)
		{
			if (m_listListEvent.ContainsKey(listData))
			{
				// Both stored delegates must be removed before the entry is dropped, or the list
				// would keep calling into this driver.
				listData.RemoveAddEvent( m_listListEvent[listData].addFuc );
				listData.RemoveDelEvent( m_listListEvent[listData].delFuc );
				m_listListEvent.Remove(listData);
			}
		}

		/// <summary>
		/// Same scheme as RegisterList, but items are addressed by an object key instead of an int
		/// index.
		/// </summary>
		public bool RegisterTable(NxTableData tableData, string strContext = "", object objArgs = null, bool bScan = false)
		{
			if  (tableData == null)
			{
				return false;
			}
			
			if (m_listTableEvent.ContainsKey(tableData))
			{
				return false;
			}
			
			TableValue objValue = new TableValue(
				(object key, NxData data, string context, object args) => {
					AddTableData (tableData, key, data, context, args);
				},
				(object key, NxData data, string context, object args) => {
					DelTableData (tableData, key, data, context, args);
				}
			);
			
			tableData.AddAddEvent( objValue.addFuc, strContext, objArgs );
			tableData.AddDelEvent( objValue.delFuc, strContext, objArgs );
			m_listTableEvent.Add(tableData, objValue);
			
			if (bScan)
			{
				// The scan walks tableData.Keys and reads each entry with the indexer, so the
				// replay order is whatever order Keys yields.
				foreach (var key in tableData.Keys)
				{
					AddTableData( tableData, key, tableData[key], strContext, objArgs );
				}
			}
			
			return true;
		}
		
		public void UnRegisterTable(NxTableData tableData)
		{
			if (m_listTableEvent.ContainsKey(tableData))
			{
				tableData.RemoveAddEvent( m_listTableEvent[tableData].addFuc );
				tableData.RemoveDelEvent( m_listTableEvent[tableData].delFuc );
				m_listTableEvent.Remove(tableData);
			}
		}
		
		
		/// <summary>
		/// Listens for a named event on data rather than a property change. A duplicate
		/// object/event pair returns false and leaves the existing subscription in place.
		/// </summary>
		public bool RegisterDataNotify(NxData data, string strEvent, string strContext = "", object args = null)
		{
			DataMsgKey objKey = new DataMsgKey(data, strEvent);
			if (m_listDataMsg.ContainsKey(objKey))
			{
				return false;
			}
			
			// The event goes straight to OnDataNotify, skipping the virtual forwarding layer that
			// property and collection changes pass through.
			m_listDataMsg.Add(objKey, (string eventName, string context, object objArg) => {
				OnDataNotify (data, eventName, context, objArg);
			});
			
			data.AddNotify(strEvent, m_listDataMsg[objKey], strContext, args);
			
			return true;
		}
		
		public void UnRegisterDataNotify(NxData data, string strEvent)
		{
			DataMsgKey objKey = new DataMsgKey(data, strEvent);
			if (m_listDataMsg.ContainsKey(objKey))
			{
				data.RemoveNotify(strEvent, m_listDataMsg[objKey]);
				m_listDataMsg.Remove(objKey);
			}
		}
		
		/// <summary>
		/// List counterpart of RegisterDataNotify, keyed by list and event name.
		/// </summary>
		public bool RegisterListNotify(NxListData list, string strEvent, string strContext, object args = null)
		{
			ListMsgKey objKey = new ListMsgKey(list, strEvent);
			if (m_listListMsg.ContainsKey(objKey))
			{
				return false;
			}
			
			m_listListMsg.Add(objKey, (string eventName, string context, object objArg) => {
				OnListNotify (list, eventName, context, objArg);
			});
			
			list.AddNotify(strEvent, m_listListMsg[objKey], strContext, args);
			
			return true;
		}
		
		public void UnRegisterListNotify(NxListData list, string strEvent)
		{
			ListMsgKey objKey = new ListMsgKey(list, strEvent);
			if (m_listListMsg.ContainsKey(objKey))
			{
				list.RemoveNotify(strEvent, m_listListMsg[objKey]);
				m_listListMsg.Remove(objKey);
			}
		}
		
		/// <summary>
		/// Table counterpart of RegisterDataNotify, keyed by table and event name.
		/// </summary>
		public bool RegisterTableNotify(NxTableData table, string strEvent, string strContext, object args = null)
		{
			TableMsgKey objKey = new TableMsgKey(table, strEvent);
			if (m_listTableMsg.ContainsKey(objKey))
			{
				return false;
			}
			
			m_listTableMsg.Add(objKey, (string eventName, string context, object objArg) => {
				OnTableNotify (table, eventName, context, objArg);
			});
			
			table.AddNotify(strEvent, m_listTableMsg[objKey], strContext, args);
			
			return true;
		}
		
		public void UnRegisterTableNotify(NxTableData table, string strEvent)
		{
			TableMsgKey objKey = new TableMsgKey(table, strEvent);
			if (m_listTableMsg.ContainsKey(objKey))
			{
				table.RemoveNotify(strEvent, m_listTableMsg[objKey]);
				m_listTableMsg.Remove(objKey);
			}
		}
		
		
		
		/// <summary>
		/// Every property change, live or scanned, arrives here first. Overriding this method
		/// intercepts before OnReplaceData, while overriding only the hook keeps the forwarding.
		/// </summary>
		public virtual void ReplaceData(NxData data, string strKey, object fromValue, object toValue, string strContext, object args)
		{
			OnReplaceData( data, strKey, fromValue, toValue, strContext, args );
		}
		public virtual void AddListData(NxListData listdata, int index, NxData data, string strContext, object args)
		{
			OnAddListData( listdata, index, data, strContext, args );
		}
		public virtual void DelListData(NxListData listdata, int index, NxData data, string strContext, object args)
		{
			OnDelListData( listdata, index, data, strContext, args );
		}
		public virtual void AddTableData(NxTableData tabledata, object index, NxData data, string strContext, object args)
		{
			OnAddTableData( tabledata, index, data, strContext, args );
		}
		public virtual void DelTableData(NxTableData tabledata, object index, NxData data, string strContext, object args)
		{
			OnDelTableData( tabledata, index, data, strContext, args );
		}
		
		
		/// <summary>
		/// Empty hooks meant to be overridden. They do nothing unless a subclass supplies a body.
		/// </summary>
		public virtual void OnReplaceData(NxData data, string strKey, object fromValue, object toValue, string strContext, object args){}
		public virtual void OnAddListData(NxListData listdata, int index, NxData data, string strContext, object args){}
		public virtual void OnDelListData(NxListData listdata, int index, NxData data, string strContext, object args){}
		public virtual void OnAddTableData(NxTableData tabledata, object index, NxData data, string strContext, object args){}
		public virtual void OnDelTableData(NxTableData tabledata, object index, NxData data, string strContext, object args){}
		
		public virtual void OnDataNotify(NxData data, string strEvent, string strContext, object args){}
		public virtual void OnListNotify(NxListData data, string strEvent, string strContext, object args){}
		public virtual void OnTableNotify(NxTableData data, string strEvent, string strContext, object args){}
	}
}
