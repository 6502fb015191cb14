using System.Collections.Generic;
using LuaInterface;

namespace Game.Brivotra
{
    /// <summary>
    /// A named proxy made by Lua: a script table, an NxData store and request handlers by name.
    /// Creating one replaces the proxy of the same name.
    /// </summary>
    public class ProxyLuaIterface
    {
        private static Dictionary<string, ProxyLuaIterface> m_dicProxy = new Dictionary<string, ProxyLuaIterface>();

        private Dictionary<string, OnDataRequest> m_dicRequest = new Dictionary<string, OnDataRequest>();
        private string m_name;
        private object m_luaTable;
        private NxData m_nxdata;

        public ProxyLuaIterface(string name, object luaTable)
        {
            m_name = name;
            m_luaTable = luaTable;
            m_nxdata = new NxData(name);
            RemoveProxy(name);
            m_dicProxy[name] = this;
            OnRegister();
        }

        public static ProxyLuaIterface RetrieveProxy(string name)
        {
            ProxyLuaIterface proxy;
            m_dicProxy.TryGetValue(name, out proxy);
            return proxy;
        }

        public static void RemoveProxy(string name)
        {
            ProxyLuaIterface proxy = RetrieveProxy(name);
            if (proxy != null)
            {
                proxy.Destroy();
            }
        }

        public static NxData GetProxyNxData(string name)
        {
            ProxyLuaIterface proxy = RetrieveProxy(name);
            return proxy != null ? proxy.nxdata : null;
        }

        public object luaTable
        {
            get { return m_luaTable; }
        }

        public NxData nxdata
        {
            get { return m_nxdata; }
        }

        public void Destroy()
        {
            if (RetrieveProxy(m_name) == this)
            {
                m_dicProxy.Remove(m_name);
                OnRemove();
            }
        }

        /// <summary>
        /// OnRegister and OnRemove call the script table's functions of the same name, if it has them.
        /// </summary>
        public void OnRegister()
        {
            CallTable("OnRegister");
        }

        public void OnRemove()
        {
            CallTable("OnRemove");
            m_dicRequest.Clear();
        }

        public void RegRequest(string name, OnDataRequest onRequest)
        {
            m_dicRequest[name] = onRequest;
        }

        /// <summary>
        /// The handler gets the table first, then args; null when nothing handles the name.
        /// </summary>
        public object Request(string name, LuaTable table, params object[] args)
        {
            object[] all = new object[args.Length + 1];
            all[0] = table;
            args.CopyTo(all, 1);
            return RequestSimple(name, all);
        }

        public object RequestSimple(string name, params object[] args)
        {
            OnDataRequest onRequest;
            if (m_dicRequest.TryGetValue(name, out onRequest))
            {
                return onRequest(new RequestArgs(args));
            }
            return null;
        }

        private void CallTable(string funcName)
        {
            LuaTable table = m_luaTable as LuaTable;
            LuaFunction func = table != null ? table.GetLuaFunction(funcName) : null;
            if (func != null)
            {
                func.Call(table);
                func.Dispose();
            }
        }
    }
}
