/*
 * Exposes an error-log manager to Lua. Scripts reach the shared object through the Instance getter
 * or create one with New, then pass error text to AddLuaErrorLog or install a string handler with
 * SetHandLogFunc. Every callback except __tostring turns a C# exception into a Lua error instead
 * of letting it escape.
 */
using System;
using LuaInterface;

/// <summary>
/// Binds Game.Brivotra.LuaErrorManager to Lua, exposing its methods, a public constructor and the
/// read-only Instance property.
/// </summary>
public class Game_Brivotra_LuaErrorManagerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Game.Brivotra.LuaErrorManager), typeof(System.Object), null);
		L.RegFunction("AddLuaErrorLog", AddLuaErrorLog);
		L.RegFunction("SetHandLogFunc", SetHandLogFunc);
		L.RegFunction("New", _CreateGame_Brivotra_LuaErrorManager);
		L.RegFunction("__tostring", Lua_ToString);
		L.RegVar("Instance", get_Instance, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateGame_Brivotra_LuaErrorManager(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// New accepts no arguments; New() builds a fresh manager, separate from the shared
			// Instance, and any argument raises a Lua error.
			if (count == 0)
			{
				Game.Brivotra.LuaErrorManager obj = new Game.Brivotra.LuaErrorManager();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Game.Brivotra.LuaErrorManager.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddLuaErrorLog(IntPtr L)
	{
		try
		{
			// Exactly two values are required: the manager, and the message text read from slot 2.
			ToLua.CheckArgsCount(L, 2);
			Game.Brivotra.LuaErrorManager obj = (Game.Brivotra.LuaErrorManager)ToLua.CheckObject(L, 1, typeof(Game.Brivotra.LuaErrorManager));
			string arg0 = ToLua.CheckString(L, 2);
			obj.AddLuaErrorLog(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetHandLogFunc(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Game.Brivotra.LuaErrorManager obj = (Game.Brivotra.LuaErrorManager)ToLua.CheckObject(L, 1, typeof(Game.Brivotra.LuaErrorManager));
			System.Action<System.String> arg0 = null;
			// A Lua function in slot 2 is wrapped into an Action<string> by DelegateFactory. Any
			// other value goes through CheckObject and must already be an Action<string>.
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 arg0 = (System.Action<System.String>)ToLua.CheckObject(L, 2, typeof(System.Action<System.String>));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(System.Action<System.String>), func) as System.Action<System.String>;
			}

			obj.SetHandLogFunc(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_ToString(IntPtr L)
	{
		object obj = ToLua.ToObject(L, 1);

		if (obj != null)
		{
			LuaDLL.lua_pushstring(L, obj.ToString());
		}
		else
		{
			LuaDLL.lua_pushnil(L);
		}

		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		try
		{
			// The static Instance is read on every access rather than being cached in this
			// wrapper.
			ToLua.PushObject(L, Game.Brivotra.LuaErrorManager.Instance);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
