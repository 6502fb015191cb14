/*
 * Keeps a keyed table of NxData entries and tells listeners when entries are added or removed.
 * Add, Remove, Set(index, data) and Clear change the dictionary and dispatch to the add or delete
 * handler list. Writing a field inside an entry raises no table event. Deal lets a caller edit
 * copies of the table, then applies the differences as removals followed by additions. Each
 * handler is stored with its context and argument. Dispatch keeps working when handlers change the
 * handler lists during a call.
 */
using System.Collections;
using System.Collections.Generic;

namespace Game.Brivotra
{
    public class NxTableData : NxEvent
    {
        /// <summary>
        /// Scratch dictionaries shared by every table. Deal clears them at its start, so Deal must
        /// not be entered again, on any table, while onDeal runs.
        /// </summary>
        private static Dictionary<object, NxData> m_listBefore = new Dictionary<object, NxData>();
        private static Dictionary<object, NxData> m_listAfter = new Dictionary<object, NxData>();
        public delegate void NxTableDataOnChange(object strKey, NxData data, string strContext, object args);
        public delegate void NxTableOnDeal(Dictionary<object, NxData> listBefore, Dictionary<object, NxData> listAfter);
        private List<NxTableDataHandlerData> m_listAddEvent = new List<NxTableDataHandlerData>();
        private List<NxTableDataHandlerData> m_listDelEvent = new List<NxTableDataHandlerData>();
        private Dictionary<object, NxData> m_listTable = new Dictionary<object, NxData>();
        
        public NxData this[object index]
        {
            get 
            { 
                return Get(index); 
            }
        }

        public object this[object index, string field]
        {
            get
            {
                return Get(index, field);
            }
            set
            {
                Set(index, field, value);
            }
        }

        public bool ContainsKey(object index)
        {
            return m_listTable.ContainsKey(index);
        }

        public void Add(object index)
        {
            NxData data = new NxData();
            Add(index, data);
        }

        /// <summary>
        /// Throws ArgumentException for a key that is already present. The add event fires after
        /// the entry is stored, so handlers can already read it from the table.
        /// </summary>
        public void Add(object index, NxData data)
        {
            if (!m_listTable.ContainsKey(index))
            {
                m_listTable.Add(index, data);
                DispatchEvent(m_listAddEvent, index, data);
            }
            else
            {
                throw new System.ArgumentException("same key in table");
            }
        }

        /// <summary>
        /// Missing keys are ignored. The delete event fires after removal and still receives the
        /// removed data.
        /// </summary>
        public void Remove(object index)
        {
            if (m_listTable.ContainsKey(index))
            {
                NxData data = m_listTable[index];
                m_listTable.Remove(index);
                DispatchEvent(m_listDelEvent, index, data);
            }
        }

        /// <summary>
        /// Returns null for a missing key instead of throwing.
        /// </summary>
        public NxData Get(object index)
        {
            if (m_listTable.ContainsKey(index))
            {
                return m_listTable[index];
            }
            return null;
        }

        public object Get(object index, string field)
        {
            NxData data = Get(index);
            if (data != null)
            {
                return data[field];
            }
            return null;
        }

        /// <summary>
        /// Replaces an existing entry in three steps: fire delete for the old data, store the new
        /// data, then fire add. For a missing key it returns false and fires nothing.
        /// </summary>
        public bool Set(object index, NxData data)
        {
            if (m_listTable.ContainsKey(index))
            {
                DispatchEvent(m_listDelEvent, index, m_listTable[index]);
                m_listTable[index] = data;
                DispatchEvent(m_listAddEvent, index, data);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Writes into the entry's own field. The table raises no add or delete event for this.
        /// </summary>
        public bool Set(object index, string field, object value)
        {
            NxData data = Get(index);
            if (data != null)
            {
                data[field] = value;
                return true;
            }

            return false;            
        }

        /// <summary>
        /// Boxes the value and calls the object overload.
        /// </summary>
        public bool Set<T>(object index, string field, T value)
        {
            return Set(index, field, (object)value);
        }

        public int Count
        {
            get 
            { 
                return m_listTable.Count; 
            }
        }

        /// <summary>
        /// Fires delete for each entry before emptying the table. Handlers must not change the
        /// table during this loop, because changing the dictionary while its keys are enumerated
        /// throws InvalidOperationException.
        /// </summary>
        public void Clear()
        {
            foreach (object index in m_listTable.Keys)
            {
                DispatchEvent(m_listDelEvent, index, m_listTable[index]);
            }

            m_listTable.Clear();
        }

        /// <summary>
        /// onDeal edits listAfter, and listBefore keeps the original contents. Afterwards, keys
        /// missing from listAfter are removed and keys new in listAfter are added, each firing the
        /// usual events. For example, with a table holding a and b, if onDeal removes b and adds c
        /// to listAfter, then Remove(b) and Add(c) run. A new value under an existing key is not
        /// applied.
        /// </summary>
        public void Deal(NxTableOnDeal onDeal)
        {
            m_listBefore.Clear();
            m_listAfter.Clear();

            foreach (KeyValuePair<object, NxData> pair in m_listTable)
            {
                m_listBefore.Add(pair.Key, pair.Value);
                m_listAfter.Add(pair.Key, pair.Value);
            }

            onDeal(m_listBefore, m_listAfter);

            // Removals are applied before additions.
            foreach (KeyValuePair<object, NxData> pair in m_listBefore)
            {
                if (!m_listAfter.ContainsKey(pair.Key))
                {
                    Remove(pair.Key);
                }
            }

            foreach (KeyValuePair<object, NxData> pair in m_listAfter)
            {
                if (!m_listBefore.ContainsKey(pair.Key))
                {
                    Add(pair.Key, pair.Value);
                }
            }
        }

        /// <summary>
        /// Rejects a delegate that is equal to one already registered, using delegate equality. The
        /// same method on the same target therefore cannot be added twice, even with a different
        /// context.
        /// </summary>
        public bool AddAddEvent(NxTableDataOnChange pEvent, string strContext = null, object args = null)
        {
            for (int i = 0; i < m_listAddEvent.Count; ++i )
            {
                if (m_listAddEvent[i].onData == pEvent)
                {
                    return false;
                }
            }

            return AddAddEvent(new NxTableDataHandlerData(pEvent, strContext, args));
        }

        /// <summary>
        /// NxTableDataHandlerData does not override Equals, so Contains matches only the same
        /// handler object.
        /// </summary>
        public bool AddAddEvent(NxTableDataHandlerData data)
        {
            if (!m_listAddEvent.Contains(data))
            {
                m_listAddEvent.Add(data);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Removes only the first matching handler. A delegate that is not registered is ignored.
        /// </summary>
        public void RemoveAddEvent(NxTableDataOnChange pEvent)
        {
            for (int i = 0; i < m_listAddEvent.Count; ++i)
            {
                if (m_listAddEvent[i].onData == pEvent)
                {
                    m_listAddEvent.RemoveAt(i);
                    break;
                }
            }
        }

        public void RemoveAddEvent(NxTableDataHandlerData data)
        {
            m_listAddEvent.Remove(data);
        }

        public bool AddDelEvent(NxTableDataOnChange pEvent, string strContext = null, object args = null)
        {
            for (int i = 0; i < m_listDelEvent.Count; ++i)
            {
                if (m_listDelEvent[i].onData == pEvent)
                {
                    return false;
                }
            }
            return AddDelEvent(new NxTableDataHandlerData(pEvent, strContext, args));
        }

        public bool AddDelEvent(NxTableDataHandlerData data)
        {
            if (!m_listDelEvent.Contains(data))
            {
                m_listDelEvent.Add(data);
                return true;
            }
            return false;
        }

        public void RemoveDelEvent(NxTableDataOnChange pEvent)
        {
            for (int i = 0; i < m_listDelEvent.Count; ++i)
            {
                if (m_listDelEvent[i].onData == pEvent)
                {
                    m_listDelEvent.RemoveAt(i);
                    break;
                }
            }
        }

        public void RemoveDelEvent(NxTableDataHandlerData data)
        {
            m_listDelEvent.Remove(data);
        }

        /// <summary>
        /// Drops all entries and handlers without firing any delete events.
        /// </summary>
        public void Destroy()
        {
            m_listTable.Clear();
            m_listAddEvent.Clear();
            m_listDelEvent.Clear();
        }

        /// <summary>
        /// Exposes the live key collection, so changing the table while iterating it throws.
        /// </summary>
        public ICollection Keys
        {
            get
            {
                return m_listTable.Keys;
            }
        }

        public ICollection Values
        {
            get
            {
                return m_listTable.Values;
            }
        }

        public IDictionaryEnumerator GetEnumerator()
        {
            return m_listTable.GetEnumerator();
        }

        /// <summary>
        /// Listeners may add or remove handlers while being called. The index follows the current
        /// handler to its new position, so the next handler is neither skipped nor repeated. If the
        /// handler removed itself, the index moves on by the change in count instead.
        /// </summary>
        private void DispatchEvent(List<NxTableDataHandlerData> listEvent, object index, NxData data)
        {
            int before = 0;
            int after = 0;
            for (int i = 0; i < listEvent.Count; )
            {
                before = listEvent.Count;
                NxTableDataHandlerData handler = listEvent[i];
                handler.onData(index, data, handler.strContext, handler.args);
                after = listEvent.Count;
                // For example, take handlers [A, B, C]. If A removes itself, the count drops from
                // 3 to 2, IndexOf returns -1, and i becomes 0+1+2-3 = 0, which is now B. If A
                // instead inserts X before itself, A is found at index 1 and i becomes 2, so B
                // runs next.
                int pos = listEvent.IndexOf(handler);
                if (pos >= 0)
                {
                    i = pos + 1;
                    continue;
                }

                i = i + 1 + after - before;
            }
        }
    }

    /// <summary>
    /// Pairs a table change handler with the context string and argument that are passed back to it
    /// on every dispatch.
    /// </summary>
    public class NxTableDataHandlerData 
    {
        public NxTableData.NxTableDataOnChange onData;
        public string strContext;
        public object args;

        public NxTableDataHandlerData(NxTableData.NxTableDataOnChange onCall, string str, object arg)
        {
            onData = onCall;
            strContext = str;
            args = arg;
        }
    }
}
