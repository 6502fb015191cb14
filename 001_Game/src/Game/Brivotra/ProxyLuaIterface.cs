using LuaInterface;
using PureMVC.Patterns;

namespace Game.Brivotra
{
    /// <summary>
    /// Lua's way to the proxies the facade holds, found by name. One a script makes (a script table) under
    /// the name of one of the game's own proxies reaches that proxy's data and requests; under any other
    /// name it is a proxy of its own with an NxData store and requests, in place of the one of that name.
    /// </summary>
    public class ProxyLuaIterface : BaseProtoProxy
    {
        private object m_luaTable;
        // The facade's proxy this one reaches: itself when a script made it.
        private BaseProxy m_proxy;

        public ProxyLuaIterface(string name, object luaTable)
            : base(name)
        {
            m_luaTable = luaTable;
            m_proxy = Facade.Instance.RetrieveProxy(name) as BaseProxy;
            if (m_proxy != null && !(m_proxy is ProxyLuaIterface))
            {
                OnRegister();
                return;
            }
            m_proxy = this;
            RemoveProxy(name);
            Facade.Instance.RegisterProxy(this);
        }

        private ProxyLuaIterface(BaseProxy proxy)
            : base(proxy.ProxyName)
        {
            m_proxy = proxy;
        }

        public static ProxyLuaIterface RetrieveProxy(string name)
        {
            BaseProxy proxy = Facade.Instance.RetrieveProxy(name) as BaseProxy;
            return proxy == null ? null : proxy as ProxyLuaIterface ?? new ProxyLuaIterface(proxy);
        }

        public static void RemoveProxy(string name)
        {
            Facade.Instance.RemoveProxy(name);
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
            get { return m_proxy.data; }
        }

        public void Destroy()
        {
            if (m_proxy != this)
            {
                OnRemove();
            }
            else if (Facade.Instance.RetrieveProxy(ProxyName) == this)
            {
                RemoveProxy(ProxyName);
            }
        }

        /// <summary>
        /// OnRegister and OnRemove call the script table's functions of the same name, if it has them.
        /// </summary>
        public override void OnRegister()
        {
            CallTable("OnRegister");
        }

        public override void OnRemove()
        {
            base.OnRemove();
            CallTable("OnRemove");
        }

        public new void RegRequest(string name, OnDataRequest onRequest)
        {
            ((BaseProtoProxy)m_proxy).RegRequest(name, onRequest);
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
            return ((BaseProtoProxy)m_proxy).Request(name, args);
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
