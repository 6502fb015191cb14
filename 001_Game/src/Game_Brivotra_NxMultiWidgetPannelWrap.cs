/*
 * Binds NxMultiWidgetPannel to Lua as a class deriving from NxPanel, exposing a two-argument
 * constructor, CloseAllWidget, string conversion and a read-only lastWidget. Each callback takes
 * the instance from stack slot 1 and reports C# exceptions as Lua errors. It returns the number of
 * values it pushed.
 */
using System;
using UnityEngine;
using LuaInterface;

public class Game_Brivotra_NxMultiWidgetPannelWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Game.Brivotra.NxMultiWidgetPannel), typeof(Game.Brivotra.NxPanel));
		L.RegFunction("CloseAllWidget", CloseAllWidget);
		L.RegFunction("New", _CreateGame_Brivotra_NxMultiWidgetPannel);
		L.RegFunction("__tostring", Lua_ToString);
		L.RegVar("lastWidget", get_lastWidget, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateGame_Brivotra_NxMultiWidgetPannel(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The constructor needs exactly an NxWidget and then a GameObject, in that order. Any
			// other count raises the ctor error, and a wrong type in either slot is rejected by
			// the Check calls below.
			if (count == 2)
			{
				Game.Brivotra.NxWidget arg0 = (Game.Brivotra.NxWidget)ToLua.CheckObject(L, 1, typeof(Game.Brivotra.NxWidget));
				GameObject arg1 = (GameObject)ToLua.CheckUnityObject(L, 2, typeof(GameObject));
				Game.Brivotra.NxMultiWidgetPannel obj = new Game.Brivotra.NxMultiWidgetPannel(arg0, arg1);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Game.Brivotra.NxMultiWidgetPannel.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CloseAllWidget(IntPtr L)
	{
		try
		{
			// Only the instance is accepted, and nothing is returned to Lua.
			ToLua.CheckArgsCount(L, 1);
			Game.Brivotra.NxMultiWidgetPannel obj = (Game.Brivotra.NxMultiWidgetPannel)ToLua.CheckObject(L, 1, typeof(Game.Brivotra.NxMultiWidgetPannel));
			obj.CloseAllWidget();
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
		// When ToObject gives null, nil is pushed instead of an error being raised.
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
	static int get_lastWidget(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);

			Game.Brivotra.NxMultiWidgetPannel gameObject = (Game.Brivotra.NxMultiWidgetPannel)obj;
			// lastWidget has no registered setter, so Lua can only read it. A nil instance makes
			// this read throw, which is reported with the nil-index message.
			Game.Brivotra.NxWidget ret = gameObject.lastWidget;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index lastWidget on a nil value" : e.Message);
		}
	}

}
