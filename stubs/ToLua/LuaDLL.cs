// Replaces tolua's LuaDLL: the lua_*, luaL_* and tolua_* calls the wraps make, on KeraLua.
using System;
using KeraLua;

namespace LuaInterface
{
	public static class LuaDLL
	{
		public static int lua_gettop(IntPtr L) { return Lua.FromIntPtr(L).GetTop(); }
		public static LuaTypes lua_type(IntPtr L, int idx) { return (LuaTypes)Lua.FromIntPtr(L).Type(idx); }
		public static double lua_tonumber(IntPtr L, int idx) { return Lua.FromIntPtr(L).ToNumber(idx); }
		public static bool lua_toboolean(IntPtr L, int idx) { return Lua.FromIntPtr(L).ToBoolean(idx); }
		public static void lua_pushnil(IntPtr L) { Lua.FromIntPtr(L).PushNil(); }
		public static void lua_pushboolean(IntPtr L, bool b) { Lua.FromIntPtr(L).PushBoolean(b); }
		public static void lua_pushinteger(IntPtr L, long n) { Lua.FromIntPtr(L).PushInteger(n); }
		public static void lua_pushnumber(IntPtr L, double n) { Lua.FromIntPtr(L).PushNumber(n); }
		public static void lua_pushstring(IntPtr L, string s) { Lua.FromIntPtr(L).PushString(s); }
		public static void lua_pushvalue(IntPtr L, int idx) { Lua.FromIntPtr(L).PushCopy(idx); }
		/// <summary>
		/// Pushes a plain Lua integer here; tolua pushes its own int64 value.
		/// </summary>
		public static void tolua_pushint64(IntPtr L, long n) { Lua.FromIntPtr(L).PushInteger(n); }

		public static double luaL_checknumber(IntPtr L, int idx)
		{
			double? d = Lua.FromIntPtr(L).ToNumberX(idx);
			// Throws a C# LuaException, as luaL_checkboolean below does; tolua's native calls
			// raise the Lua error themselves.
			if (d == null) throw ToLua.ArgError(L, idx, typeof(double));
			return d.Value;
		}

		public static bool luaL_checkboolean(IntPtr L, int idx)
		{
			if (lua_type(L, idx) != LuaTypes.LUA_TBOOLEAN) throw ToLua.ArgError(L, idx, typeof(bool));
			return lua_toboolean(L, idx);
		}

		// Leaves the error for the Lua side to raise; the callback returns this count as-is.
		public static int luaL_throw(IntPtr L, string msg)
		{
			Lua l;
			return LuaState.Get(L, out l).Throw(l, msg);
		}

		public static int toluaL_exception(IntPtr L, Exception e, string msg = null)
		{
			while (e is System.Reflection.TargetInvocationException && e.InnerException != null) e = e.InnerException;
			return luaL_throw(L, msg ?? e.Message);
		}

		// Replaces the object on top with an accessor whose [key] reads and writes through get and set.
		public static void tolua_bindthis(IntPtr L, LuaCSFunction get, LuaCSFunction set)
		{
			Lua l;
			LuaState.Get(L, out l).BindThis(l, get, set);
		}
	}

	[AttributeUsage(AttributeTargets.Method)]
	public class MonoPInvokeCallbackAttribute : Attribute
	{
		public MonoPInvokeCallbackAttribute(Type t) { }
	}

	public class NoToLuaAttribute : Attribute
	{
	}

	public class LuaException : Exception
	{
		public LuaException(string msg) : base(msg) { }
	}

	public struct Lua_Debug
	{
	}

	public struct LuaInteger64
	{
		public long i64;

		public LuaInteger64(long v) { i64 = v; }
		public static explicit operator long(LuaInteger64 n) { return n.i64; }
		public static explicit operator LuaInteger64(long n) { return new LuaInteger64(n); }
	}
}
