/*
 * Keeps an ordered list of NxData records and two handler lists, one told of added records and one
 * of removed records. Each call gets the index, the record and the handler's own context and args.
 * Insert and RemoveAt notify after the list has changed, while Set and Clear tell the delete
 * handlers before the change; Sort and Destroy notify nobody. Writing a field through the
 * two-argument indexer changes the record itself and fires only that record's own field handlers.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Game.Brivotra
{

    public class NxListData : NxEvent
    {
        /// <summary>
        /// Index is the record's position, or ClearEvent with a null record when the whole list is
        /// cleared.
        /// </summary>
        public delegate void NxListDataOnChange(int index, NxData data,string strContext, object args);

        /// <summary>
        /// The index Clear passes to delete handlers.
        /// </summary>
        public const int ClearEvent = -1;
        private List<NxListDataHandlerData> m_listAddEvent = new List<NxListDataHandlerData>();
        private List<NxListDataHandlerData> m_listDelEvent = new List<NxListDataHandlerData>();
        private List<NxData> m_listData = new List<NxData>();
        public NxListData()
        {

        }

        public NxData this[int index]
        {
            get
            {
                return Get(index);
            }
        }

        public System.Object this[int index, string field]
        {
            get
            {
                return Get(index,field);
            }
            set
            {
                Set(index,field,value);
            }
        }

        /// <summary>
        /// Appends a new empty record and returns its index.
        /// </summary>
        public int Add()
        {
            return Insert(m_listData.Count);
        }

        public int Insert(int index)
        {
            // Indexes past the end are clamped to append: with Count 3, Insert(10) puts the record
            // at 3 and returns 3. A negative index is not clamped, and List.Insert throws.
            int tempIndex = index >= m_listData.Count ? m_listData.Count : index;
            NxData listData = new NxData();
            m_listData.Insert(tempIndex, listData);
            for (var i = 0; i < m_listAddEvent.Count;++i )
            {
                m_listAddEvent[i].onData(tempIndex,listData,m_listAddEvent[i].strContext,m_listAddEvent[i].args);
            }
            return tempIndex;
        }

        public bool RemoveAt(int index)
        {
            // An index at or past Count returns false with no notice; handlers get the old index
            // and the record that has just left the list.
            bool bSucRmv = index < m_listData.Count;
            if (bSucRmv)
            {
                NxData listData = m_listData[index];
                m_listData.RemoveAt(index);
                for (var i = 0; i < m_listDelEvent.Count; ++i)
                {
                    m_listDelEvent[i].onData(index,listData,m_listDelEvent[i].strContext,m_listDelEvent[i].args);
                }
                return true;
            }
            return false;
        }

        public void Add(NxData data)
        {
            Insert(m_listData.Count,data);
        }

        /// <summary>
        /// Commits t's attributed fields into a new record and appends it; Commit always returns
        /// true, so the record is always added.
        /// </summary>
        public void Add<T>(T t)
        {
            NxData nxData = new NxData();
            if (nxData.Commit(t))
            {
                Add(nxData);
            }
        }

        /// <summary>
        /// Unlike Insert(int), the index is not clamped, so it must lie between 0 and Count.
        /// </summary>
        public void Insert(int index,NxData data)
        {
            m_listData.Insert(index, data);
            for (var i = 0; i < m_listAddEvent.Count; ++i)
            {
                m_listAddEvent[i].onData(index, data, m_listAddEvent[i].strContext, m_listAddEvent[i].args);
            }
        }

        public NxData Get(int index)
        {
            // Returns null for an index at or past Count.
            return index >= m_listData.Count ? null : m_listData[index];
        }

        public System.Object Get(int index, string field)
        {
            NxData nxData = Get(index);
            if (null != nxData)
            {
                return nxData[field];
            }
            return null;
        }

        /// <summary>
        /// A replacement looks like a delete then an add at the same index: delete handlers still
        /// see the old record, and add handlers see the new one.
        /// </summary>
        public bool Set(int index,NxData data)
        {
            if(index < m_listData.Count)
            {
                for (var i = 0; i < m_listDelEvent.Count; ++i)
                {
                    m_listDelEvent[i].onData(index, m_listData[index], m_listDelEvent[i].strContext, m_listDelEvent[i].args);
                }
                m_listData[index] = data;

                for (var i = 0; i < m_listAddEvent.Count; ++i)
                {
                    m_listAddEvent[i].onData(index, data, m_listAddEvent[i].strContext, m_listAddEvent[i].args);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Writes into the record, firing that record's field handlers only; returns false when the
        /// index is past the end.
        /// </summary>
        public bool Set(int index,string field,System.Object value)
        {
            NxData nxData = Get(index);
            if (null != nxData)
            {
                nxData[field] = value;
                return true;
            }
            return false;
        }

        public bool Set<T>(int index, string field, T value)
        {
            return Set(index, field, (System.Object)value);
        }

        /// <summary>
        /// Delete handlers are called once with ClearEvent and null before the records go, not once
        /// per record.
        /// </summary>
        public void Clear()
        {
            for (var i = 0; i < m_listDelEvent.Count; ++i)
            {
                m_listDelEvent[i].onData(-1,null, m_listDelEvent[i].strContext, m_listDelEvent[i].args);
            }
            m_listData.Clear();
        }

        public int Count
        {
            get
            {
                return m_listData.Count;
            }
        }

        /// <summary>
        /// If pEvent is already registered, the existing entry is returned and the new context and
        /// args are dropped.
        /// </summary>
        public NxListDataHandlerData AddAddEvent(NxListDataOnChange pEvent,string strContext = null, object args = null)
        {
            for(int i = 0; i < m_listAddEvent.Count;++i)
            {
                if(m_listAddEvent[i].onData == pEvent)
                {
                    return m_listAddEvent[i];
                }
            }
            return AddAddEvent(new NxListDataHandlerData(pEvent, strContext, args));
        }

        /// <summary>
        /// Containment compares references, so the same data object is never listed twice.
        /// </summary>
        public NxListDataHandlerData AddAddEvent(NxListDataHandlerData data)
        {
            if (!m_listAddEvent.Contains(data))
            {
                m_listAddEvent.Add(data);
                return data;
            }
            return data;
        }

        public void RemoveAddEvent(NxListDataOnChange pEvent)
        {
            for (int i = 0; i < m_listAddEvent.Count;++i )
            {
                if(m_listAddEvent[i].onData == pEvent)
                {
                    m_listAddEvent.RemoveAt(i);
                    break;
                }
            }
        }
        
        public void RemoveAddEvent(NxListDataHandlerData data)
        {
            m_listAddEvent.Remove(data);
        }

        public NxListDataHandlerData AddDelEvent(NxListDataOnChange pEvent, string strContext = null, object args = null)
        {
            for (int i = 0; i < m_listDelEvent.Count; ++i)
            {
                if (m_listDelEvent[i].onData == pEvent)
                {
                    return m_listDelEvent[i];
                }
            }
            return AddDelEvent(new NxListDataHandlerData(pEvent, strContext, args));
        }
        
        public NxListDataHandlerData AddDelEvent(NxListDataHandlerData data)
        {
            if (!m_listDelEvent.Contains(data))
            {
                m_listDelEvent.Add(data);
                return data;
            }
            return data;
        }

        /// <summary>
        /// Returns whether a registration was found; only the first match is removed.
        /// </summary>
        public bool RemoveDelEvent(NxListDataOnChange pEvent)
        {
            for (int i = 0; i < m_listDelEvent.Count; ++i)
            {
                if (m_listDelEvent[i].onData == pEvent)
                {
                    m_listDelEvent.RemoveAt(i);
                    return true;
                }
            }
            return false;
        }

        public bool RemoveDelEvent(NxListDataHandlerData data)
        {
            return m_listDelEvent.Remove(data);
        }

        /// <summary>
        /// Empties records and both handler lists without calling any handler.
        /// </summary>
        public void Destroy()
        {
            m_listData.Clear();
            m_listAddEvent.Clear();
            m_listDelEvent.Clear();
        }

        /// <summary>
        /// Reorders records in place; no handler learns of the new positions.
        /// </summary>
        public void Sort(Comparison<NxData> comparison)
        {
            m_listData.Sort(comparison);
        }

        public IEnumerator GetEnumerator()
        {
            return m_listData.GetEnumerator();
        }
    }

    public class NxListDataHandlerData
    {
        public NxListData.NxListDataOnChange onData;
        public string strContext;
        public object args;
        public NxListDataHandlerData(NxListData.NxListDataOnChange onCall, string str, object arg)
        {
            onData = onCall;
            strContext = str;
            args = arg;
        }
    }
}
