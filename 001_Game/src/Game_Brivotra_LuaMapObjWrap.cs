/*
 * Exposes a map object to Lua. New wraps an NxMapObj, and scripts then add, remove and enter
 * sprite objects, register a click handler and query a block by two integers. AddLuaSpriteObj and
 * EnterSceneSpriteObj forward any number of trailing Lua values as an object array, so their
 * argument count is not checked here. The other methods insist on an exact count, and every
 * callback except __tostring converts C# exceptions into Lua errors.
 */
using System;
using LuaInterface;

/// <summary>
/// Binds Game.Brivotra.LuaMapObj to Lua; instances wrap an NxMapObj passed to New.
/// </summary>
public class Game_Brivotra_LuaMapObjWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Game.Brivotra.LuaMapObj), typeof(System.Object), null);
		L.RegFunction("AddLuaSpriteObj", AddLuaSpriteObj);
		L.RegFunction("RemoveLuaSpriteObj", RemoveLuaSpriteObj);
		L.RegFunction("EnterSceneSpriteObj", EnterSceneSpriteObj);
		L.RegFunction("OnClickObjEvent", OnClickObjEvent);
		L.RegFunction("GetBlock", GetBlock);
		L.RegFunction("New", _CreateGame_Brivotra_LuaMapObj);
		L.RegFunction("__tostring", Lua_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateGame_Brivotra_LuaMapObj(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// New requires exactly one value, and it must be an NxMapObj; calling it with zero or
			// with several values raises a Lua error.
			if (count == 1)
			{
				Game.Brivotra.NxMapObj arg0 = (Game.Brivotra.NxMapObj)ToLua.CheckObject(L, 1, typeof(Game.Brivotra.NxMapObj));
				Game.Brivotra.LuaMapObj obj = new Game.Brivotra.LuaMapObj(arg0);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Game.Brivotra.LuaMapObj.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddLuaSpriteObj(IntPtr L)
	{
		try
		{
			// There is no count check here: every value after the instance is collected. For
			// m:AddLuaSpriteObj(a, b, c) the stack holds 4 values, so count - 1 = 3 values
			// starting at slot 2 form the array.
			int count = LuaDLL.lua_gettop(L);
			Game.Brivotra.LuaMapObj obj = (Game.Brivotra.LuaMapObj)ToLua.CheckObject(L, 1, typeof(Game.Brivotra.LuaMapObj));
			object[] arg0 = ToLua.ToParamsObject(L, 2, count - 1);
			Game.Brivotra.LuaSpriteObj o = obj.AddLuaSpriteObj(arg0);
			// The returned LuaSpriteObj is pushed as the single result. RemoveLuaSpriteObj takes a
			// LuaSpriteObj in slot 2, such as this result.
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveLuaSpriteObj(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Game.Brivotra.LuaMapObj obj = (Game.Brivotra.LuaMapObj)ToLua.CheckObject(L, 1, typeof(Game.Brivotra.LuaMapObj));
			Game.Brivotra.LuaSpriteObj arg0 = (Game.Brivotra.LuaSpriteObj)ToLua.CheckObject(L, 2, typeof(Game.Brivotra.LuaSpriteObj));
			obj.RemoveLuaSpriteObj(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EnterSceneSpriteObj(IntPtr L)
	{
		try
		{
			// Collects the trailing values the same way as AddLuaSpriteObj and pushes only the
			// bool that EnterSceneSpriteObj returns.
			int count = LuaDLL.lua_gettop(L);
			Game.Brivotra.LuaMapObj obj = (Game.Brivotra.LuaMapObj)ToLua.CheckObject(L, 1, typeof(Game.Brivotra.LuaMapObj));
			object[] arg0 = ToLua.ToParamsObject(L, 2, count - 1);
			bool o = obj.EnterSceneSpriteObj(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnClickObjEvent(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Game.Brivotra.LuaMapObj obj = (Game.Brivotra.LuaMapObj)ToLua.CheckObject(L, 1, typeof(Game.Brivotra.LuaMapObj));
			Game.Brivotra.SelectCallback arg0 = null;
			// The handler in slot 2 is either wrapped from a Lua function into a SelectCallback or
			// must already be a SelectCallback. The boolean in slot 3 is checked only after the
			// handler is built.
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 arg0 = (Game.Brivotra.SelectCallback)ToLua.CheckObject(L, 2, typeof(Game.Brivotra.SelectCallback));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(Game.Brivotra.SelectCallback), func) as Game.Brivotra.SelectCallback;
			}

			bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
			obj.OnClickObjEvent(arg0,arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBlock(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Game.Brivotra.LuaMapObj obj = (Game.Brivotra.LuaMapObj)ToLua.CheckObject(L, 1, typeof(Game.Brivotra.LuaMapObj));
			// The int casts truncate both numbers toward zero, so GetBlock(3.7, -1.2) queries (3,
			// -1). The int result is pushed as a Lua integer.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			int o = obj.GetBlock(arg0,arg1);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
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
}
