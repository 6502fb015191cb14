/*
 * Lets a subclass subscribe to changes on NxData objects and route them to two overridable hooks.
 * RegisterData wraps each (data, property) pair in a delegate that calls OnReplaceData.
 * RegisterDataNotify does the same for named notifications, which go to OnDataNotify. Each
 * delegate is stored in a dictionary keyed by its pair, so the Unregister methods can hand that
 * same delegate instance back to RemoveEvent or RemoveNotify.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Game.Brivotra
{
	public class LuaSpriteDataObj 
	{
		public LuaSpriteDataObj()
		{
		}

        /// <summary>
        /// Default struct equality compares the keys field by field, so a second registration for
        /// the same data and property is found and refused.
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
        };

        private Dictionary<DataKey, NxData.NxDataOnData> m_listDataEvent = new Dictionary<DataKey, NxData.NxDataOnData>();

		/// <summary>
		/// Returns false for null data or for a pair that is already registered, and true
		/// otherwise. When bScan is set and the property is not empty, OnReplaceData fires at once
		/// with a null fromValue and the current value. The subscriber therefore sees the present
		/// state without waiting for a change.
		/// </summary>
		protected bool RegisterData(NxData data, string strProtery, string strContext = "", object objArgs = null, bool bScan = false, bool awaken = false)
		{
			if( data == null ) 
            { 
                return false; 
            }

			DataKey key = new DataKey( data, strProtery );
			if( m_listDataEvent.ContainsKey( key ) ) 
            { 
                return false; 
            }

			// The closure captures data, so the hook learns which object changed even though the
			// delegate signature does not carry it.
			m_listDataEvent.Add( key,new NxData.NxDataOnData(delegate(string strKey,object fromValue,object toValue,string context,object args) {
				OnReplaceData( data, strKey, fromValue, toValue, context, args );	
			}));

            // The delegate is read back from the dictionary so the subscribed instance is the one
            // UnRegisterData later removes; a freshly built delegate would be a different
            // instance.
            data.AddEvent(strProtery, m_listDataEvent[key], strContext, objArgs);
			
			if( bScan && !data.IsEmpty( strProtery ) )
            { 
                OnReplaceData( data, strProtery, null, data[strProtery], strContext, objArgs ); 
            }

			return true;
		}

		/// <summary>
		/// Unknown pairs are ignored, so calling this twice, or before registering, does nothing.
		/// </summary>
		protected void UnRegisterData(NxData data, string strProtery)
		{
			DataKey key = new DataKey( data, strProtery );

			if( m_listDataEvent.ContainsKey( key ) )
			{
				data.RemoveEvent( strProtery, m_listDataEvent[key] );
				m_listDataEvent.Remove( key );
			}
		}

        private struct DataMsgKey
        {
            public NxData data;
            public string strProtery;

            public DataMsgKey(NxData data, string strProtery)
            {
                this.data = data;
                this.strProtery = strProtery;
            }
        };

		private Dictionary<DataMsgKey, NxEvent.NxOnEvent> m_listDataMsg = new Dictionary<DataMsgKey, NxEvent.NxOnEvent>();

		/// <summary>
		/// Unlike RegisterData, this has no null check and no initial scan. A repeated (data, event
		/// name) pair returns false.
		/// </summary>
		protected bool RegisterDataNotify(NxData data, string strEvent, string strContext = "", object args = null, bool awaken = false)
        {
		    DataMsgKey key = new DataMsgKey( data, strEvent );
			if( m_listDataMsg.ContainsKey( key ) ) 
            { 
                return false; 
            }

			m_listDataMsg.Add( key,new NxEvent.NxOnEvent(delegate(string eventName,string context,object objArg) {
				OnDataNotify( data, eventName, context, objArg );
			} ) );

			data.AddNotify( strEvent,m_listDataMsg[key],strContext,args );	

			return true;
		}

		protected void UnRegisterDataNotify(NxData data, string strEvent)
		{
			DataMsgKey key = new DataMsgKey( data, strEvent );

			if( m_listDataMsg.ContainsKey( key ) )
			{
				data.RemoveNotify( strEvent, m_listDataMsg[key] );
				m_listDataMsg.Remove( key );
			}
		}

		/// <summary>
		/// Both hooks are empty here; subclasses override them to react.
		/// </summary>
		virtual protected void OnDataNotify(NxData data, string strEvent, string strContext, object args)
		{
		}

		virtual protected void OnReplaceData(NxData data, string strKey, object fromValue, object toValue, string strContext, object args)
		{
		}
	}
}
