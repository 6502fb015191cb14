/*
 * Exposes the WidgetState enum to Lua. Each member name is a read-only value whose getter pushes
 * that enum value. IntToEnum converts a Lua number back into a WidgetState.
 */
using System;
using LuaInterface;

public class Game_Brivotra_WidgetStateWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(Game.Brivotra.WidgetState));
		L.RegVar("Null", new LuaCSFunction(get_Null), null);
		L.RegVar("Loading", new LuaCSFunction(get_Loading), null);
		L.RegVar("Open", new LuaCSFunction(get_Open), null);
		L.RegVar("Close", new LuaCSFunction(get_Close), null);
		L.RegVar("Destory", new LuaCSFunction(get_Destory), null);
		L.RegFunction("IntToEnum", new LuaCSFunction(IntToEnum));
		L.EndEnum();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_Null(IntPtr L)
	{
		ToLua.Push(L, Game.Brivotra.WidgetState.Null);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_Loading(IntPtr L)
	{
		ToLua.Push(L, Game.Brivotra.WidgetState.Loading);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_Open(IntPtr L)
	{
		ToLua.Push(L, Game.Brivotra.WidgetState.Open);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_Close(IntPtr L)
	{
		ToLua.Push(L, Game.Brivotra.WidgetState.Close);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_Destory(IntPtr L)
	{
		ToLua.Push(L, Game.Brivotra.WidgetState.Destory);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber returns a double, and the cast truncates it: 2.9 becomes 2. The cast to
		// WidgetState does not check the range, so 7 yields a WidgetState holding 7 even though
		// none of the five names above carries that value.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		Game.Brivotra.WidgetState o = (Game.Brivotra.WidgetState)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
