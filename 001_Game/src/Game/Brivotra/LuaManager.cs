using LuaInterface;
using UnityEngine;

namespace Game.Brivotra
{
    /// <summary>
    /// Owner of the Lua state: binds the C# API, runs the "Main" script fed by LuaLoader and calls
    /// Lua functions by name. Instance stays null until Get() creates the manager.
    /// </summary>
    public class LuaManager : MonoBehaviour
    {
        private static LuaManager m_instance;
        private LuaState m_lua;

        public static LuaManager Instance
        {
            get { return m_instance; }
        }

        public static LuaManager Get()
        {
            if (m_instance == null)
            {
                GameObject go = new GameObject("LuaManager");
                DontDestroyOnLoad(go);
                m_instance = go.AddComponent<LuaManager>();
            }
            return m_instance;
        }

        public void InitStart()
        {
            Close();
            m_lua = new LuaState();
            m_lua.Loader = LuaLoader.ReadFile;
            LuaBinder.Bind(m_lua);
            m_lua.Require("Main");
        }

        public void StartModules()
        {
            CallFunction("StartModules");
        }

        /// <summary>
        /// Returns the Lua function's results, or null (logged) when no such global function exists.
        /// </summary>
        public object[] CallFunction(string name, params object[] args)
        {
            LuaFunction func = GetFunction(name);
            if (func == null)
            {
                Debugger.LogError("Lua function not found: " + name);
                return null;
            }
            object[] result = func.Call(args);
            func.Dispose();
            return result;
        }

        public LuaFunction GetFunction(string name)
        {
            return m_lua != null ? m_lua.GetFunction(name) : null;
        }

        public LuaTable GetTable(string name)
        {
            return m_lua != null ? m_lua.GetTable(name) : null;
        }

        public void LuaGC()
        {
            if (m_lua != null)
            {
                m_lua.LuaGC();
            }
        }

        public void Close()
        {
            if (m_lua != null)
            {
                m_lua.Dispose();
                m_lua = null;
            }
        }

        public static void Destroy()
        {
            if (m_instance != null)
            {
                m_instance.Close();
                UnityEngine.Object.Destroy(m_instance.gameObject);
                m_instance = null;
            }
        }
    }
}
