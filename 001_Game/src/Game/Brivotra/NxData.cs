/*
 * Keeps an observable record of named values: Set stores a value and calls the handlers registered
 * for that key with the old and new value, while reads never notify. Beside these plain values it
 * holds named nested records, lists and tables, each created the first time it is read. Commit
 * walks an object's public fields by their Nx attributes and copies them into this record,
 * recursing into lists, tables and nested objects. Update walks the same attributes the other way
 * and writes the stored values back into an object. It derives from NxEvent, whose keyed
 * notifications are separate from the per-field handlers here.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using LuaInterface;


namespace Game.Brivotra
{
    public class NxData : NxEvent
    {
        /// <summary>
        /// Handlers receive the key, then the old value, then the new one, plus the context and
        /// args given at registration.
        /// </summary>
        public delegate void NxDataOnData(string strKey, object fromValue, object toValue, string strContext, object args);
        public delegate T NxDataOnDeal<T>(T value);

        private String m_name;
        /// <summary>
        /// Handler lists per field key; AddEvent does not check for duplicates, so the same handler
        /// can be registered twice and then runs twice.
        /// </summary>
        private Dictionary<string, List<NxDataHandlerData>> m_listEvent = new Dictionary<string, List<NxDataHandlerData>>();

        /// <summary>
        /// Plain values; NxData's getters check IsEmpty before reading, so a missing key is never
        /// auto-created here as it would be by NxDataCollect.Get.
        /// </summary>
        private NxDataCollect<object> collectNode = new NxDataCollect<object>();
        /// <summary>
        /// Nested records, lists and tables by name; reading an unknown name through face, list,
        /// table or the Face/List/Table getters creates and keeps an empty one.
        /// </summary>
        private NxDataCollect<NxData> collectFace = new NxDataCollect<NxData>();
        private NxDataCollect<NxListData> collectList = new NxDataCollect<NxListData>();
        private NxDataCollect<NxTableData> collectTable = new NxDataCollect<NxTableData>();
        public NxData()
        {
        }

        public NxData(String name)
        {
            m_name = name;
        }

        /// <summary>
        /// Reflects over the public fields of obj and, for each Nx attribute found, copies the
        /// field in; a field carrying several Nx attributes is handled once per attribute. Always
        /// returns true.
        /// </summary>
        public bool Commit(object obj)
        {
            FieldInfo[] fields = obj.GetType().GetFields();
            for (int n = 0; n < fields.Length; ++n)
            {
                NxPropAttribute nxProp = null;
                if (fields[n].IsDefined(typeof(NxPropAttribute), false))
                {
                    object[] attributes = fields[n].GetCustomAttributes(typeof(NxPropAttribute), false);
                    nxProp = (NxPropAttribute)attributes[0];
                    if (string.Empty != nxProp.strPropName)
                    {
                        // Goes through Set, so each committed property dispatches its handlers
                        // with the previous stored value.
                        Set(nxProp.strPropName, fields[n].GetValue(obj));
                    }
                }

                NxListAttribute nxList = null;
                if (fields[n].IsDefined(typeof(NxListAttribute), false))
                {
                    object[] attributes = fields[n].GetCustomAttributes(typeof(NxListAttribute), false);
                    nxList = (NxListAttribute)attributes[0];
                    if (string.Empty != nxList.strListName)
                    {
                        object objValue = fields[n].GetValue(obj);
                        Type[] typeArgs = objValue.GetType().GetGenericArguments();
                        Type keyType = typeArgs[0];

                        IList mapValue = objValue as IList;
                        if (null != mapValue)
                        {
                            // Reading list[name] creates the NxListData if absent. Clear fires its
                            // delete handlers once with index -1; then each element is committed
                            // into a fresh NxData and appended, firing the add handlers per
                            // element. Example: a two-element source yields one clear notice
                            // followed by adds at 0 and 1.
                            this.list[nxList.strListName].Clear();
                            for (int i = 0; i < mapValue.Count; ++i)
                            {
                                NxData nxData = new NxData();
                                nxData.Commit(mapValue[i]);
                                this.list[nxList.strListName].Add(nxData);
                            }
                        }

                    }

                }

                NxTableAttribute nxTable = null;
                if (fields[n].IsDefined(typeof(NxTableAttribute), false))
                {
                    object[] attributes = fields[n].GetCustomAttributes(typeof(NxTableAttribute), false);
                    nxTable = (NxTableAttribute)attributes[0];
                    if (string.Empty != nxTable.strTableName)
                    {
                        object objValue = fields[n].GetValue(obj);
                        Type[] typeArgs = objValue.GetType().GetGenericArguments();
                        Type keyType = typeArgs[0];
                        Type valueType = typeArgs[1];

                        IDictionary mapValue = objValue as IDictionary;
                        if (null != mapValue)
                        {
                            // Entries are rebuilt from scratch: each source value is committed
                            // into a new NxData and added under the same key object.
                            this.table[nxTable.strTableName].Clear();
                            foreach (var key in mapValue.Keys)
                            {
                                NxData nxData = new NxData();
                                nxData.Commit(mapValue[key]);
                                this.table[nxTable.strTableName].Add(key, nxData);
                            }
                        }
                    }
                }

                NxFaceAttribute nxFace = null;
                if (fields[n].IsDefined(typeof(NxFaceAttribute), false))
                {
                    object[] attributes =  fields[n].GetCustomAttributes(typeof(NxFaceAttribute), false);
                    nxFace = (NxFaceAttribute)attributes[0];
                    if (string.Empty != nxFace.strFaceName)
                    {
                        object tObj = fields[n].GetValue(obj);
                        // The existing nested NxData is committed into rather than replaced, so
                        // handlers registered on it keep receiving the changes.
                        this.face[nxFace.strFaceName].Commit(tObj);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Reverse of Commit: writes stored data back into obj. Working on a boxed copy lets
        /// FieldInfo.SetValue change a struct, and the box is written back through ref at the end.
        /// A stored value must be assignable to the field's type or SetValue throws.
        /// </summary>
        [NoToLuaAttribute]
        public bool Update<T>(ref T obj)
        {
            object boxed = obj;
            FieldInfo[] fields = boxed.GetType().GetFields();
            for (int n = 0; n < fields.Length; ++n)
            {
                NxPropAttribute nxProp = null;
                if (fields[n].IsDefined(typeof(NxPropAttribute), false))
                {
                    object[] attributes = fields[n].GetCustomAttributes(typeof(NxPropAttribute), false);
                    nxProp = (NxPropAttribute)attributes[0];
                    // Keys never stored leave the field's current value in place.
                    if (string.Empty != nxProp.strPropName && !IsEmpty(nxProp.strPropName))
                    {
                        fields[n].SetValue(boxed, Get(nxProp.strPropName));
                    }
                }

                NxListAttribute nxList = null;
                if (fields[n].IsDefined(typeof(NxListAttribute), false))
                {
                    object[] attributes = fields[n].GetCustomAttributes(typeof(NxListAttribute), false);
                    nxList = (NxListAttribute)attributes[0];
                    if (string.Empty != nxList.strListName)
                    {
                        object objValue = fields[n].GetValue(obj);
                        Type[] typeArgs = objValue.GetType().GetGenericArguments();
                        Type keyType = typeArgs[0];

                        IList mapValue = objValue as IList;
                        if (null != mapValue)
                        {
                            mapValue.Clear();
                            for (int i = 0; i < this.list[nxList.strListName].Count; ++i)
                            {
                                // Each element is a new instance of the list's generic argument,
                                // so that type needs a public parameterless constructor. The list
                                // is cleared first, so its final length equals the stored list's
                                // Count, which is 0 if the list was never committed.
                                object value = Activator.CreateInstance(keyType);
                                this.list[nxList.strListName][i].Update(ref value);
                                mapValue.Add(value);
                            }
                        }
                    }

                }

                NxTableAttribute nxTable = null;
                if (fields[n].IsDefined(typeof(NxTableAttribute), false))
                {
                    object[] attributes = fields[n].GetCustomAttributes(typeof(NxTableAttribute), false);
                    nxTable = (NxTableAttribute)attributes[0];
                    if (string.Empty != nxTable.strTableName)
                    {
                        object objValue = fields[n].GetValue(obj);
                        Type[] typeArgs = objValue.GetType().GetGenericArguments();
                        Type keyType = typeArgs[0];
                        Type valueType = typeArgs[1];

                        IDictionary mapValue = objValue as IDictionary;
                        if (null != mapValue)
                        {
                            mapValue.Clear();
                            foreach (var key in table[nxTable.strTableName].Keys)
                            {
                                // Same pattern for tables, creating instances of the dictionary's
                                // value type and reusing the stored keys.
                                object value = Activator.CreateInstance(valueType);
                                table[nxTable.strTableName][key].Update(ref value);
                                mapValue.Add(key, value);
                            }
                        }
                    }
                }

                NxFaceAttribute nxFace = null;
                if (fields[n].IsDefined(typeof(NxFaceAttribute), false))
                {
                    object[] attributes = fields[n].GetCustomAttributes(typeof(NxFaceAttribute), false);
                    nxFace = (NxFaceAttribute)attributes[0];
                    if (string.Empty != nxFace.strFaceName)
                    {
                        object tObj = fields[n].GetValue(obj);
                        // Fills the object already held in the field; the field itself is not
                        // reassigned.
                        this.face[nxFace.strFaceName].Update<object>(ref tObj);
                    }
                }
            }
            // Unboxing back to T copies any changes made to a value-type obj out to the caller.
            obj = (T)boxed;
            return true;
        }

        public String name
        {
            get
            {
                return m_name;
            }
            set
            {
                m_name = value;
            }
        }
        /// <summary>
        /// Reading a missing key returns null; writing goes through Set and so notifies handlers.
        /// </summary>
        public object this[string field]
        {
            get
            {
                return Get(field);
            }
            set
            {
                Set(field, value);
            }
        }


        [NoToLuaAttribute]
        public void Set<T>(string field, T value)
        {
            Set(field, (System.Object)value);
        }

        /// <summary>
        /// The old value is null when the key was absent. Storing null removes the key
        /// (NxDataCollect.Set) yet still dispatches: Set("hp", null) after hp=5 calls handlers with
        /// old 5 and new null, and IsEmpty("hp") then becomes true.
        /// </summary>
        public void Set(string field, System.Object value)
        {
            object oldValue = null;
            if (!collectNode.IsEmpty(field))
            {
                oldValue = collectNode[field];
            }

            collectNode[field] = value;
            // Handlers run after the store, so they already read the new value through Get.
            DispatchEvent(field, value, oldValue);
        }

        public void SetInt(string field, int value)
        {
            Set<int>(field, value);
        }

        public void SetFloat(string field, float value)
        {
            Set<float>(field, value);
        }
        /// <summary>
        /// The wrappers SetInt, SetFloat and SetLong fix the stored CLR type; SetLong stores the
        /// raw long from LuaInteger64.i64.
        /// </summary>
        public void SetLong(string field,LuaInteger64 value)
        {
            Set<long>(field, value.i64);
        }

        /// <summary>
        /// Returns defalut when the key is missing or the stored object is not a T. A boxed int
        /// stored by SetInt is not a long, so Get&lt;long&gt; gives the default.
        /// </summary>
        [NoToLuaAttribute]
        public T Get<T>(string field, [Optional]T defalut)
        {
            if (collectNode.IsEmpty(field))
            {
                return defalut;
            }
            object obj = collectNode.Get(field);
            if (obj is T)
            {
                return (T)obj;
            }
            return defalut;
        }

        public System.Object Get(string field)
        {
            if (!collectNode.IsEmpty(field))
            {
                return collectNode.Get(field);
            }
            return null;
        }

        public System.Object Get(string field, System.Object defalut)
        {
            if (!collectNode.IsEmpty(field))
            {
                return collectNode.Get(field);
            }
            return defalut;
        }

        /// <summary>
        /// Reads through Get&lt;long&gt; with default 0, so a key set with SetInt or SetFloat reads
        /// back as 0 here.
        /// </summary>
        public LuaInteger64 GetLong(string field)
        {
            long result = Get<long>(field,0);
            return new LuaInteger64(result);
        }

        public bool IsEmpty(string field)
        {
            return collectNode.IsEmpty(field);
        }

        /// <summary>
        /// Removes only plain values, dispatches nothing, and leaves nested records, lists, tables
        /// and handlers as they are.
        /// </summary>
        public void Clear()
        {
            collectNode.Clear();
        }

        /// <summary>
        /// Read-modify-write: a missing or mistyped value reaches onDeal as default(T), and the
        /// result is stored through Set, firing handlers. Example: Deal&lt;int&gt;("n", v =&gt; v +
        /// 1) on a missing key stores 1.
        /// </summary>
        [NoToLuaAttribute]
        public void Deal<T>(string field,NxDataOnDeal<T> onDeal)
        {
            T value = Get<T>(field,default(T));
            Set(field, onDeal(value));
        }

        public void AddEvent(string strKey, NxDataOnData pEvent, string strContext = null, object args = null)
        {
            AddEvent(strKey, new NxDataHandlerData(pEvent, strContext, args));
        }

        public void AddEvent(string strKey, NxDataHandlerData data)
        {
            if (!m_listEvent.ContainsKey(strKey))
            {
                m_listEvent.Add(strKey, new List<NxDataHandlerData>());
            }
            m_listEvent[strKey].Add(data);
        }

        /// <summary>
        /// Removes only the first registration of that delegate; if it was added twice, one copy
        /// stays.
        /// </summary>
        public void RemoveEvent(string strKey, NxDataOnData pEvent)
        {
            if (m_listEvent.ContainsKey(strKey))
            {
                List<NxDataHandlerData> list = m_listEvent[strKey];
                for (int i = 0; i < list.Count; ++i)
                {
                    if(list[i].onData == pEvent)
                    {
                        list.RemoveAt(i);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Matches by reference, so only the exact NxDataHandlerData passed to AddEvent is removed.
        /// </summary>
        public void RemoveEvent(string strKey,NxDataHandlerData data)
        {
            if (m_listEvent.ContainsKey(strKey))
            {
                m_listEvent[strKey].Remove(data);
            }
        }

        /// <summary>
        /// Drops every field handler; NxEvent notifications are not affected.
        /// </summary>
        public void RemoveEvents()
        {
            m_listEvent.Clear();
        }

        /// <summary>
        /// The handler arguments are in the order (old, new), the reverse of this method's
        /// parameters. As in NxEvent.ToNotify, the index follows the current handler's new position,
        /// or is shifted by the change in list length if it removed itself, so handlers can add or
        /// remove entries mid-dispatch.
        /// </summary>
        public void DispatchEvent(string field,System.Object value = null, System.Object oldValue = null)
        {
            if (m_listEvent.ContainsKey(field))
            {
                List<NxDataHandlerData> list = m_listEvent[field];
                int i = 0;
                int len;
                while (i < list.Count)
                {
                    len = list.Count;
                    NxDataHandlerData cur = list[i];
                    list[i].onData(field, oldValue, value, m_listEvent[field][i].strContext, m_listEvent[field][i].args);
                    int j = list.IndexOf(cur);
                    i = j >= 0 ? j + 1 : i + 1 + list.Count - len;
                }
            }
        }

        /// <summary>
        /// Count, Keys, Values and the enumerator cover only the plain values, not nested records,
        /// lists or tables.
        /// </summary>
        public int Count
        {
            get
            {
                return collectNode.Count;
            }
        }
        public System.Collections.ICollection Keys
        {
            get
            {
                return collectNode.Keys;
            }
        }
        public System.Collections.ICollection Values
        {
            get
            {
                return collectNode.Values;
            }
        }
        
        public System.Collections.IDictionaryEnumerator GetEnumerator()
        {
            return collectNode.GetEnumerator();
        }




        /// <summary>
        /// Auto-creates an empty NxData if the key is new.
        /// </summary>
        public NxData Face(string key)
        {
            return collectFace[key];
        }

        /// <summary>
        /// Passing null removes the entry; a replacement record does not inherit handlers
        /// registered on the previous one.
        /// </summary>
        public void Face(string key,NxData data)
        {
            collectFace[key] = data;
        }

        /// <summary>
        /// List and Table getters likewise create empty containers on first read, and their setters
        /// remove on null.
        /// </summary>
        public NxListData List(string key)
        {
            return collectList[key];
        }

        public void List(string key, NxListData listdata)
        {
            collectList[key] = listdata;
        }

        public NxTableData Table(string key)
        {
            return collectTable[key];
        }

        public void Table(string key,NxTableData listdata)
        {
            collectTable[key] = listdata;
        }

        [NoToLuaAttribute]
        public NxDataCollect<NxData> face
        {
            get
            {
                return collectFace;
            }
        }

        [NoToLuaAttribute]
        public NxDataCollect<NxListData> list
        {
            get
            {
                return collectList;
            }
        }

        [NoToLuaAttribute]
        public NxDataCollect<NxTableData> table
        {
            get
            {
                return collectTable;
            }
        }
    }

    /// <summary>
    /// Pairs a field handler with the context and args passed back to it on every dispatch; removal
    /// by this object compares references.
    /// </summary>
    public class NxDataHandlerData
    {
        public NxData.NxDataOnData onData;
        public string strContext;
        public object args;
        public NxDataHandlerData(NxData.NxDataOnData onCall,string str, object arg)
        {
            onData = onCall;
            strContext = str;
            args = arg;
        }
    }

    /// <summary>
    /// Dictionary wrapper in which storing null deletes a key and reading an unknown key creates,
    /// stores and returns a new T.
    /// </summary>
    public class NxDataCollect<T> where T : new()
    {
        private Dictionary<string, T> m_data = new Dictionary<string, T>();
        public T this[string field]
        {
            get
            {
                return Get(field);
            }
            set
            {
                Set(field, value);
            }
        }

        public void Set(string field, T value)
        {
            if (m_data.ContainsKey(field))
            {
                if (null == value)
                {
                    m_data.Remove(field);
                }
                else
                {
                    m_data[field] = value;
                }
            }
            else
            {
                if (null != value)
                {
                    m_data.Add(field, value);
                }
            }
        }

        public T Get(string field)
        {
            if(!m_data.ContainsKey(field))
            {
                // Reading therefore mutates: after Get("x") on an empty collection, IsEmpty("x")
                // is false and Count is 1.
                Set(field, new T());
            }
            return m_data[field];
        }

        public bool IsEmpty(string field)
        {
            return !m_data.ContainsKey(field);
        }

        public void Clear()
        {
            m_data.Clear();
        }

        public int Count
        {
            get
            {
                return m_data.Count;
            }
        }
        public System.Collections.ICollection Keys
        {
            get
            {
                return m_data.Keys;
            }
        }
        public System.Collections.ICollection Values
        {
            get
            {
                return m_data.Values;
            }
        }

        public System.Collections.IDictionaryEnumerator GetEnumerator()
        {
            return (System.Collections.IDictionaryEnumerator)m_data.GetEnumerator();
        }
    }
}
