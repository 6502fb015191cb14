/*
 * Registers a class whose only Lua surface is construction through New and string conversion
 * through __tostring; no other members are bound.
 */
using System;
using LuaInterface;

/// <summary>
/// Binds Game.Brivotra.LuaSpriteDataObj to Lua, exposing only a zero-argument constructor and
/// __tostring.
/// </summary>
public class Game_Brivotra_LuaSpriteDataObjWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Game.Brivotra.LuaSpriteDataObj), typeof(System.Object), null);
		L.RegFunction("New", _CreateGame_Brivotra_LuaSpriteDataObj);
		L.RegFunction("__tostring", Lua_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateGame_Brivotra_LuaSpriteDataObj(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only New() with no arguments builds an instance; any argument raises a Lua error
			// that names this constructor.
			if (count == 0)
			{
				Game.Brivotra.LuaSpriteDataObj obj = new Game.Brivotra.LuaSpriteDataObj();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Game.Brivotra.LuaSpriteDataObj.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_ToString(IntPtr L)
	{
		// When slot 1 holds no C# object, nil is pushed instead of a string, so __tostring always
		// yields exactly one value.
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
