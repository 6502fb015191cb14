/*
 * Exposes NxLuaWidget to Lua as a class deriving from the NxWidget binding, with a one-number
 * constructor, Destroy, string conversion and a read-only luaGID. Each callback reads its
 * arguments from the Lua stack, calls the C# member, pushes any result and returns how many values
 * it pushed. C# exceptions are turned into Lua errors rather than escaping into native code.
 */
using System;
using LuaInterface;

public class Game_Brivotra_NxLuaWidgetWrap
{
	public static void Register(LuaState L)
	{
		// Passing NxWidget as the base type registers this class as its subclass, and every
		// RegFunction and RegVar must sit between BeginClass and EndClass.
		L.BeginClass(typeof(Game.Brivotra.NxLuaWidget), typeof(Game.Brivotra.NxWidget));
		L.RegFunction("Destroy", Destroy);
		L.RegFunction("New", _CreateGame_Brivotra_NxLuaWidget);
		L.RegFunction("__tostring", Lua_ToString);
		L.RegVar("luaGID", get_luaGID, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateGame_Brivotra_NxLuaWidget(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// The Lua number is truncated toward zero by the int cast, so New(3.9) builds the
				// widget with 3.
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
				Game.Brivotra.NxLuaWidget obj = new Game.Brivotra.NxLuaWidget(arg0);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Game.Brivotra.NxLuaWidget.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Destroy(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Game.Brivotra.NxLuaWidget obj = (Game.Brivotra.NxLuaWidget)ToLua.CheckObject(L, 1, typeof(Game.Brivotra.NxLuaWidget));
			obj.Destroy();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_ToString(IntPtr L)
	{
		// No try block here: when ToObject gives null, the call returns nil instead of raising an
		// error.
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
	static int get_luaGID(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);

			Game.Brivotra.NxLuaWidget gameObject = (Game.Brivotra.NxLuaWidget)obj;
			int ret = gameObject.luaGID;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// A null first argument makes the cast yield null and the field read throw, which is
			// reported with the nil-index message; other failures keep the exception's own text.
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index luaGID on a nil value" : e.Message);
		}
	}

}
