/*
 * Base logic classes for data-bound objects, maps and sprites. BasicDataLogic keeps the same
 * subscription bookkeeping as the driver side but clears bLazy before every forwarded event or
 * replayed item. SpriteStateLogic sets bLazy again when its state machine enters a state
 * registered as lazy, or when a lazy state is the default. BasicMapLogic hooks trigger and sprite
 * add/remove events on its owning map between OnStart and OnEnd. SpriteStateLogic runs a
 * StateMachine, writes each transition into an NxData object and passes it to INxObjStateEvent
 * handlers, whose registration is queued and applied at the start of each OnProcess.
 */
using UnityEngine;

using System;
using System.Collections.Generic;

namespace Game.Brivotra
{
	/// <summary>
	/// Logic-side twin of BasicDataDriver: same keys, dictionaries and registration rules, but each
	/// incoming callback first resets bLazy to false.
	/// </summary>
	public class BasicDataLogic : BasicObjLogic
	{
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
		
		private Dictionary<DataMsgKey, NxEvent.NxOnEvent> m_listDataMsg = new Dictionary<DataMsgKey, NxEvent.NxOnEvent>();
		private Dictionary<ListMsgKey, NxEvent.NxOnEvent> m_listListMsg = new Dictionary<ListMsgKey, NxEvent.NxOnEvent>();
		private Dictionary<TableMsgKey, NxEvent.NxOnEvent> m_listTableMsg = new Dictionary<TableMsgKey, NxEvent.NxOnEvent>();
		/// <summary>
		/// Stored delegates let the UnRegister methods detach the exact instance that was
		/// subscribed.
		/// </summary>
		private Dictionary<DataKey, NxData.NxDataOnData> m_listDataEvent = new Dictionary<DataKey, NxData.NxDataOnData>();
		private Dictionary<NxListData, ListValue> m_listListEvent = new Dictionary<NxListData, ListValue>();
		private Dictionary<NxTableData, TableValue> m_listTableEvent = new Dictionary<NxTableData, TableValue>();
		
		public BasicDataLogic():
			base()
		{
		}
		
		/// <summary>
		/// Returns false for null data or an already registered pair. The awaken parameter is
		/// accepted but not read in this method.
		/// </summary>
		public bool RegisterData(NxData data, string strProtery, string strContext = "", object objArgs = null, bool bScan = false, bool awaken = false)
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
			
			// bLazy is cleared before forwarding, so ReplaceData and any override already see it
			// as false.
			m_listDataEvent.Add(objKey, (string strKey, object fromValue, object toValue, string context, object args) => {
				if (bLazy) {
					bLazy = false;
				}
				ReplaceData (data, strKey, fromValue, toValue, context, args);
			});
			data.AddEvent(strProtery, m_listDataEvent[objKey], strContext, objArgs);
			
			// A non-empty scanned property also clears bLazy, just as a live change would. An
			// empty property leaves bLazy unchanged.
			if (bScan == true && !data.IsEmpty(strProtery))
			{
				if (bLazy) {
					bLazy = false;
				}
				ReplaceData(data, strProtery, null, data[strProtery], strContext, objArgs);
			}
			
			return true;
		}
		
		public void UnRegisterData(NxData data, string strProtery)
		{
			DataKey objKey = new DataKey(data, strProtery);
			if (m_listDataEvent.ContainsKey(objKey))
			{
				data.RemoveEvent(strProtery, m_listDataEvent[objKey]);
				m_listDataEvent.Remove(objKey);
			}
		}

		public bool RegisterList(NxListData listData, string strContext = "", object objArgs = null, bool bScan = false, bool awaken = false)
		{
			if  (listData == null)
			{
				return false;
			}
			
			if (m_listListEvent.ContainsKey(listData))
			{
				return false;
			}
			
			// Both add and remove callbacks clear bLazy before dispatch, so any list change
			// counts, not only additions.
			ListValue objValue = new ListValue(
				(int index, NxData data, string context, object args) => {
					if (bLazy) {
						bLazy = false;
					}
					AddListData (listData, index, data, context, args);
				},
			    (int index, NxData data, string context, object args) => {
					if (bLazy) {
						bLazy = false;
					}
					DelListData (listData, index, data, context, args);
				}
			);
			
			listData.AddAddEvent( objValue.addFuc, strContext, objArgs );
			listData.AddDelEvent( objValue.delFuc, strContext, objArgs );
			m_listListEvent.Add(listData, objValue);
			
			// bLazy is cleared inside the loop, so an empty list leaves it unchanged, while a list
			// of 2 clears it and then calls AddListData for indices 0 and 1.
			if (bScan)
			{
				for (int i=0; i<listData.Count; ++i)
				{
					if (bLazy) {
						bLazy = false;
					}
					AddListData( listData, i, listData[i], strContext, objArgs );
				}
			}
			
			return true;
		}
		
		public void UnRegisterList(NxListData listData)
		{
			if (m_listListEvent.ContainsKey(listData))
			{
				listData.RemoveAddEvent( m_listListEvent[listData].addFuc );
				listData.RemoveDelEvent( m_listListEvent[listData].delFuc );
				m_listListEvent.Remove(listData);
			}
		}

		public bool RegisterTable(NxTableData tableData, string strContext = "", object objArgs = null, bool bScan = false, bool awaken = false)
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
					if (bLazy) {
						bLazy = false;
					}
					AddTableData (tableData, key, data, context, args);
				},
				(object key, NxData data, string context, object args) => {
					if (bLazy) {
						bLazy = false;
					}
					DelTableData (tableData, key, data, context, args);
				}
			);
			
			tableData.AddAddEvent( objValue.addFuc, strContext, objArgs );
			tableData.AddDelEvent( objValue.delFuc, strContext, objArgs );
			m_listTableEvent.Add(tableData, objValue);
			
			// As with lists, only a table with at least one key clears bLazy during the scan.
			if (bScan)
			{
				foreach (var key in tableData.Keys)
				{
					if (bLazy) {
						bLazy = false;
					}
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
		/// Named-event subscription on data. The handler clears bLazy and then calls OnDataNotify
		/// directly.
		/// </summary>
		public bool RegisterDataNotify(NxData data, string strEvent, string strContext = "", object args = null, bool awaken = false)
		{
			DataMsgKey objKey = new DataMsgKey(data, strEvent);
			if (m_listDataMsg.ContainsKey(objKey))
			{
				return false;
			}
			
			m_listDataMsg.Add(objKey, (string eventName, string context, object objArg) => {
				if (bLazy) {
					bLazy = false;
				}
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
		
		public bool RegisterListNotify(NxListData list, string strEvent, string strContext, object args = null, bool awaken = false)
		{
			ListMsgKey objKey = new ListMsgKey(list, strEvent);
			if (m_listListMsg.ContainsKey(objKey))
			{
				return false;
			}
			
			m_listListMsg.Add(objKey, (string eventName, string context, object objArg) => {
				if (bLazy) {
					bLazy = false;
				}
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
		
		public bool RegisterTableNotify(NxTableData table, string strEvent, string strContext, object args = null, bool awaken = false)
		{
			TableMsgKey objKey = new TableMsgKey(table, strEvent);
			if (m_listTableMsg.ContainsKey(objKey))
			{
				return false;
			}
			
			m_listTableMsg.Add(objKey, (string eventName, string context, object objArg) => {
				if (bLazy) {
					bLazy = false;
				}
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
		/// Live and scanned property changes both end here, after bLazy has been cleared.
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
		
		
		public virtual void OnReplaceData(NxData data, string strKey, object fromValue, object toValue, string strContext, object args){}
		public virtual void OnAddListData(NxListData listdata, int index, NxData data, string strContext, object args){}
		public virtual void OnDelListData(NxListData listdata, int index, NxData data, string strContext, object args){}
		public virtual void OnAddTableData(NxTableData tabledata, object index, NxData data, string strContext, object args){}
		public virtual void OnDelTableData(NxTableData tabledata, object index, NxData data, string strContext, object args){}
		
		public virtual void OnDataNotify(NxData data, string strEvent, string strContext, object args){}
		public virtual void OnListNotify(NxListData data, string strEvent, string strContext, object args){}
		public virtual void OnTableNotify(NxTableData data, string strEvent, string strContext, object args){}
	}
	
	/// <summary>
	/// Map-side logic that learns of sprite movement through the IMapTrigger callbacks and of
	/// sprites entering or leaving the map.
	/// </summary>
	public class BasicMapLogic : BasicObjLogic, IMapTrigger
	{
		private bool m_bPositionNotify;
		private bool m_bLiveNotify;
		
		public BasicMapLogic() :
			base()
		{
		}
		
		/// <summary>
		/// The flags pick which map subscriptions OnStart makes. The parameterless constructor
		/// leaves both false, so nothing is hooked.
		/// </summary>
		public BasicMapLogic(bool bPositionNotify, bool bLiveNotify) :
			base()
		{
			m_bPositionNotify = bPositionNotify;
			m_bLiveNotify = bLiveNotify;
		}
		
		/// <summary>
		/// Subscriptions happen only when the owner is an NxMapObj. With any other owner the flags
		/// have no effect.
		/// </summary>
		public override void OnStart ()
		{
			if (m_bPositionNotify && objOwner as NxMapObj != null) {
				(objOwner as NxMapObj).RegisterTrigger (this);
			}
			if (m_bLiveNotify && objOwner as NxMapObj != null) {
				(objOwner as NxMapObj).onAddSprite += OnAddSprite;
				(objOwner as NxMapObj).onRemoveSprite += OnRemoveSprite;
			}
			base.OnStart ();
		}
		
		/// <summary>
		/// Undoes exactly what OnStart did under the same flags and owner check, so the flags must
		/// not change in between, or the map keeps a stale trigger or handler.
		/// </summary>
		public override void OnEnd ()
		{
			if (m_bPositionNotify && objOwner as NxMapObj != null) {
				(objOwner as NxMapObj).RemoveTrigger (this);
			}
			if (m_bLiveNotify && objOwner as NxMapObj != null) {
				(objOwner as NxMapObj).onAddSprite -= OnAddSprite;
				(objOwner as NxMapObj).onRemoveSprite -= OnRemoveSprite;
			}
			base.OnEnd ();
		}
		
		/// <summary>
		/// Converts a step into an absolute target. From (2,3) with step (1,-1), OnSpritePosition
		/// receives (2,3) and (3,2).
		/// </summary>
		public void UpdateSpriteByTrigger(NxSpriteObj objSprite, Vector2 fromPostion, Vector2 toStep)
		{
			OnSpritePosition( objSprite, fromPostion, fromPostion + toStep );
		}

		/// <summary>
		/// Same conversion for height: from 1.5 with step 0.5, OnSpriteHeight gets 1.5 and 2.0. Its
		/// third parameter therefore holds the resulting height despite its name.
		/// </summary>
		public void UpdateSpriteByTrigger(NxSpriteObj objSprite, float fromPostion, float toStep)
		{
			OnSpriteHeight( objSprite, fromPostion, fromPostion + toStep );
		}
		
		public virtual void OnSpritePosition(NxSpriteObj objSprite, Vector2 fromPostion, Vector2 toPosition)
		{
		}
		
		public virtual void OnSpriteHeight(NxSpriteObj objSprite, float fromPostion, float toStep)
		{
		}
		
		public virtual void OnAddSprite(NxSpriteObj objSprite)
		{
		}
		
		public virtual void OnRemoveSprite(NxSpriteObj objSprite)
		{
		}
		
		
		/// <summary>
		/// Null when the owner is not an NxMapObj.
		/// </summary>
		public virtual NxMapObj objMap
		{
			get
			{
				return (this.objOwner as NxMapObj);
			}
		}
	}
	
	
	/// <summary>
	/// Adds empty sprite movement hooks and typed access to the owning sprite on top of the data
	/// subscriptions.
	/// </summary>
	public class BasicSpriteLogic : BasicDataLogic
	{
		public BasicSpriteLogic() :
			base()
		{
		}
		
		public virtual void OnPosition(Vector2 fromPostion, Vector2 toPosition)
		{
		}
		
		public virtual void OnHeight(float fromHeight, float toHeight)
		{
		}
		
		public virtual void OnMap(NxMapObj fromMap, NxMapObj toMap)
		{
		}
		
		
		/// <summary>
		/// Null when the owner is not an NxSpriteObj.
		/// </summary>
		public virtual NxSpriteObj objSprite
		{
			get
			{
				return (this.objOwner as NxSpriteObj);
			}
		}
	}
	
	/// <summary>
	/// Wraps a single cbOnState callback as an INxObjStateEvent. With no callback set, state
	/// changes are silently ignored.
	/// </summary>
	public class NxObjStateEvent : INxObjStateEvent
	{
		private cbOnState m_cbCall;
		
		public NxObjStateEvent()
		{
		}
		
		public NxObjStateEvent(cbOnState cbCall)
		{
			m_cbCall = cbCall;
		}
		
		/// <summary>
		/// Replaces any previous callback, since only one is held.
		/// </summary>
		public void	SetEvent(cbOnState cbCall)
		{
			m_cbCall = cbCall;
		}
		
		public void OnObjStateChange(SpriteStateLogic logic, float curTime, int fromState, int toState)
		{
			if (null != m_cbCall)
			{
				m_cbCall(logic, curTime, fromState, toState);
			}
		}
	}
	
	/// <summary>
	/// Sprite logic driven by a StateMachine, which reports transitions back through OnStateChange.
	/// </summary>
	public class SpriteStateLogic : BasicSpriteLogic, IStateEvent
	{
		protected StateMachine stateMachine;
		
		public SpriteStateLogic() : base()
		{
			stateMachine = new StateMachine();
		}
		
		/// <summary>
		/// Starts the machine before registering this object for its events. These overrides do not
		/// call the base implementations.
		/// </summary>
		public override void OnStart ()
		{
			stateMachine.OnStart();
			stateMachine.RegisterEvent(this);
		}
		public override void OnEnd ()
		{
			stateMachine.OnEnd();
			stateMachine.RemoveEvent(this);
			listEventHandler.Clear();
		}
		/// <summary>
		/// Pending handler changes are applied before the machine runs. Additions go first and
		/// removals second, so a handler registered and removed in the same frame ends up absent.
		/// </summary>
		public override void OnProcess (float curTime, float tick)
		{
			for( int i = 0; i < listEventToAdd.Count; ++i ) {
				listEventHandler.Add (listEventToAdd[i]);
			}
			listEventToAdd.Clear ();
			for( int i = 0; i < listEventToDel.Count; ++i ) {
				listEventHandler.Remove (listEventToDel[i]);
			}
			listEventToDel.Clear ();
			
			stateMachine.OnProcess(curTime, tick);
		}
		public override void OnRender (float curTime, float tick)
		{
			stateMachine.OnRender(curTime, tick);
		}
		public override void OnPause ()
		{
			stateMachine.OnPause();
		}
		public override void OnResume ()
		{
			stateMachine.OnResume();
		}
		
		/// <summary>
		/// Target for mirroring transitions. Both state ids are written to these properties and
		/// then the named notification is raised.
		/// </summary>
		private NxData m_data;
		private string m_strFromProp;
		private string m_strToProp;
		private string m_strNotify;
		/// <summary>
		/// Rejects null data or any empty name. Must be called before RegisterState for a default
		/// state to write its id into the data.
		/// </summary>
		public bool RegisterDataState(NxData data, string strFromProp, string strToProp, string strNotify)
		{
			if ( null == data || string.Empty == strFromProp || string.Empty == strToProp || string.Empty == strNotify)
			{
				return false;
			}
			
			this.m_data = data;
			this.m_strFromProp = strFromProp;
			this.m_strToProp = strToProp;
			this.m_strNotify = strNotify;
			
			return true;
		}
		
		/// <summary>
		/// After this, OnStateChange and RegisterState skip the data writes because m_data is null.
		/// </summary>
		public void UnRegisterDataState()
		{
			this.m_data = null;
			this.m_strToProp = string.Empty;
			this.m_strNotify = string.Empty;
		}
		
		public int curStateId
		{
			get {
				return stateMachine.curStateId;
			}
		}
		/// <summary>
		/// Handlers are staged in the add and del lists so that registering or removing during
		/// OnStateChange, which iterates listEventHandler, does not change that list mid-loop.
		/// </summary>
		private List<INxObjStateEvent> listEventToAdd = new List<INxObjStateEvent>();
		private List<INxObjStateEvent> listEventToDel = new List<INxObjStateEvent>();
		private List<INxObjStateEvent> listEventHandler = new List<INxObjStateEvent>();
		/// <summary>
		/// Returns false if the handler is already active or already waiting to be added.
		/// </summary>
		public bool RegisterEvent(INxObjStateEvent pEvent)
		{
			if (!listEventToAdd.Contains(pEvent) && !listEventHandler.Contains(pEvent))
			{
				listEventToAdd.Add(pEvent);
				return true;
			}
			return false;
		}
		/// <summary>
		/// Queues removal whether the handler is active or still pending. Unknown handlers are
		/// ignored.
		/// </summary>
		public void RemoveEvent(INxObjStateEvent pEvent)
		{
			if (listEventHandler.Contains(pEvent))
			{
				listEventToDel.Add(pEvent);
			}
			else if (listEventToAdd.Contains(pEvent))
			{
				listEventToDel.Add(pEvent);
			}
		}
		/// <summary>
		/// Used as a set of state ids whose entry sets bLazy. The bool value is never read.
		/// </summary>
		private Dictionary<int, bool> listLazyState = new Dictionary<int, bool>();
		/// <summary>
		/// Gives the state the same owner as this logic. When isDefault is set, writes idState
		/// under "toState" in the mirrored data, if any. A lazy state is recorded, and if it is
		/// also the default, bLazy is set right away. The machine's return value is passed through.
		/// </summary>
		public bool RegisterState(int idState, BaseObjState addState, 
		                          int intNextId, List<int> listBreakStateId, bool isDefault = false, bool bLazyState = false)
		{
			if (isDefault && m_data != null)
			{
				m_data.Set<int>("toState", idState);
			}
			addState.objOwner = objOwner;
			if (bLazyState)
			{
				if (!listLazyState.ContainsKey(idState))
				{
					listLazyState.Add(idState, true);
				}
				if (isDefault)
				{
					bLazy = true;
				}
			}
			return stateMachine.RegisterState(idState, addState, intNextId, listBreakStateId, isDefault);
		}
		
		public IState GetCurStateIns()
		{
			return stateMachine.GetCurStateIns();
		}
		
		/// <summary>
		/// Order per transition: mirror into data and notify, call each active handler, then set
		/// bLazy if the new state is lazy. For a change from 2 to 5, 2 and 5 land in the two
		/// properties before any handler runs.
		/// </summary>
		public void OnStateChange(float curTime, int fromState, int toState)
		{
			if (m_data != null)
			{
				m_data[m_strFromProp] = fromState;
				m_data[m_strToProp] = toState;
				m_data.ToNotify(m_strNotify);
			}
			
			for (int i = 0; i < listEventHandler.Count; ++i)
			{
				listEventHandler[i].OnObjStateChange(this, curTime, fromState, toState);
			}
			
			if (listLazyState.ContainsKey(toState))
			{
				bLazy = true;
			}
		}
	}
}
