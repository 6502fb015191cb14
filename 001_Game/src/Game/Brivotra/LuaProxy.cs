/*
 * PureMVC proxy registered under the name "Lua" that holds the LuaManager once OnStartLua hands it
 * over. It lets scene code trigger a Lua garbage collection and tears the Lua state down when the
 * proxy is removed.
 */
using UnityEngine;

using Resource;

namespace Game.Brivotra
{
    public class LuaProxy : SerializeProxy
    {
        public LuaProxy()
            : base("Lua")
        { }

        private LuaManager m_luaScriptMgr = null;
        public override void OnRegister()
        {
            
        }

        /// <summary>
        /// If OnStartLua was never called, removal does nothing.
        /// </summary>
        public override void OnRemove()
        {
            if (null != this.m_luaScriptMgr)
            {
                // Runs the Lua-side teardown function while the state is still open, before Close
                // shuts it.
                m_luaScriptMgr.CallFunction("DestroyLuaState");
                m_luaScriptMgr.Close();
                LuaManager.Destroy();
            }
        }

        public void OnStartLua(LuaManager luaScriptMgr)
        {
            m_luaScriptMgr = luaScriptMgr;
        }

        public void OnLuaGC()
        {
            // Checks the manager through its implicit bool conversion, unlike the null comparison
            // in OnRemove.
            if (this.m_luaScriptMgr)
            {
                this.m_luaScriptMgr.LuaGC();
            }
        }
    }
}
