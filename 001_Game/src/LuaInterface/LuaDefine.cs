/*
 * Declares Lua bridge types: an add/sub event operation, a native function signature taking the
 * raw Lua state pointer and returning an int, a debug hook, and error status codes.
 */
using System;

namespace LuaInterface
{
    public enum EventOp
    {
        None,
        Add,
        Sub,
    }

    public delegate int LuaCSFunction(IntPtr luaState);

    public static class ToLuaFlags
    {
        /// <summary>
        /// Bit flags: INDEX_ERROR is 1 and USE_INT64 is 2, so both set gives 3.
        /// </summary>
        public const int INDEX_ERROR = 1 << 0;
        public const int USE_INT64 = 1 << 1;
    }

    public delegate void LuaHook(IntPtr L, ref Lua_Debug ar);

    //---Lua脚本执行时错误信息---
    public enum LuaThreadStatus
    {
        LUA_YIELD = 1,
        LUA_ERRRUN = 2,
        LUA_ERRSYNTAX = 3,
        LUA_ERRMEM = 4,
        LUA_ERRERR = 5
    }
}
