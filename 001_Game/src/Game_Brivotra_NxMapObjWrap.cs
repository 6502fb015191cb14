/*
 * Binds NxMapObj to Lua as a class deriving from NxObj, exposing map-cell removal, sprite queries,
 * pause and resume, plus fields for the view, scene, position, terrain, map config and two sprite
 * event callbacks. Every getter and setter takes the instance from stack slot 1; setters read the
 * new value from slot 2 and push nothing back. The two callback setters accept either a Lua
 * function, which is wrapped into an OnSpriteMapEvent delegate, or an existing delegate object.
 * The OnSpriteMapEvent function registered on the class lets Lua build such a delegate explicitly
 * before assigning it.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class Game_Brivotra_NxMapObjWrap
{
	public static void Register(LuaState L)
	{
		// NxObj is given as the base type so the class is registered as its subclass; all
		// registrations must stay between BeginClass and EndClass.
		L.BeginClass(typeof(Game.Brivotra.NxMapObj), typeof(Game.Brivotra.NxObj));
		L.RegFunction("RemoveAllMapCells", RemoveAllMapCells);
		L.RegFunction("GetSpiritObj", GetSpiritObj);
		L.RegFunction("Pause", Pause);
		L.RegFunction("Resume", Resume);
		L.RegFunction("New", _CreateGame_Brivotra_NxMapObj);
		L.RegFunction("__tostring", Lua_ToString);
		// Both callback fields get a getter and a setter, so Lua can install handlers and read
		// back whichever one is installed.
		L.RegVar("onAddSprite", get_onAddSprite, set_onAddSprite);
		L.RegVar("onRemoveSprite", get_onRemoveSprite, set_onRemoveSprite);
		L.RegVar("m_view", get_m_view, set_m_view);
		// No setter is registered for listMapSprite or mapNavi, so this binding lets Lua read them
		// but gives no way to reassign them.
		L.RegVar("listMapSprite", get_listMapSprite, null);
		L.RegVar("mapNavi", get_mapNavi, null);
		L.RegVar("objScene", get_objScene, set_objScene);
		L.RegVar("position", get_position, set_position);
		L.RegVar("terrain", get_terrain, set_terrain);
		L.RegVar("mapVo", get_mapVo, set_mapVo);
		// Registered under the delegate type's name, so Lua can call it with a function to get an
		// OnSpriteMapEvent back.
		L.RegFunction("OnSpriteMapEvent", Game_Brivotra_NxMapObj_OnSpriteMapEvent);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateGame_Brivotra_NxMapObj(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// The int cast truncates the Lua number, so New(7.5) constructs the map object
				// with 7.
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
				Game.Brivotra.NxMapObj obj = new Game.Brivotra.NxMapObj(arg0);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Game.Brivotra.NxMapObj.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveAllMapCells(IntPtr L)
	{
		try
		{
			// CheckArgsCount accepts only the instance itself, so obj:RemoveAllMapCells() works
			// while any extra argument raises a Lua error.
			ToLua.CheckArgsCount(L, 1);
			Game.Brivotra.NxMapObj obj = (Game.Brivotra.NxMapObj)ToLua.CheckObject(L, 1, typeof(Game.Brivotra.NxMapObj));
			obj.RemoveAllMapCells();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSpiritObj(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The overload is chosen by argument count and types: one argument calls the
			// parameterless GetSpiritObj, and three call the (object, string) form. A two-argument
			// call such as obj:GetSpiritObj(x) matches neither branch and throws the
			// invalid-arguments error.
			if (count == 1 && TypeChecker.CheckTypes(L, 1, typeof(Game.Brivotra.NxMapObj)))
			{
				Game.Brivotra.NxMapObj obj = (Game.Brivotra.NxMapObj)ToLua.ToObject(L, 1);
				System.Collections.Generic.List<Game.Brivotra.NxSpriteObj> o = obj.GetSpiritObj();
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(Game.Brivotra.NxMapObj), typeof(object), typeof(string)))
			{
				Game.Brivotra.NxMapObj obj = (Game.Brivotra.NxMapObj)ToLua.ToObject(L, 1);
				// Slot 2 is checked only as object, so ToVarObject takes it as whatever C# value
				// the Lua value converts to; only slot 3 is constrained to a string.
				object arg0 = ToLua.ToVarObject(L, 2);
				string arg1 = ToLua.ToString(L, 3);
				System.Collections.Generic.List<Game.Brivotra.NxSpriteObj> o = obj.GetSpiritObj(arg0, arg1);
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Game.Brivotra.NxMapObj.GetSpiritObj");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Pause(IntPtr L)
	{
		try
		{
			// Pause and Resume both take only the instance and return no values to Lua.
			ToLua.CheckArgsCount(L, 1);
			Game.Brivotra.NxMapObj obj = (Game.Brivotra.NxMapObj)ToLua.CheckObject(L, 1, typeof(Game.Brivotra.NxMapObj));
			obj.Pause();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Resume(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Game.Brivotra.NxMapObj obj = (Game.Brivotra.NxMapObj)ToLua.CheckObject(L, 1, typeof(Game.Brivotra.NxMapObj));
			obj.Resume();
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
		// No try block here: when ToObject gives null, nil is pushed instead of an error being
		// raised.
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
	static int get_onAddSprite(IntPtr L)
	{
		object obj = null;

		try
		{
			// ToObject does no type check, so a nil instance surfaces as a null dereference in the
			// cast-and-read below, and a wrong type surfaces as an invalid cast.
			obj = ToLua.ToObject(L, 1);

			Game.Brivotra.NxMapObj gameObject = (Game.Brivotra.NxMapObj)obj;
			Game.Brivotra.NxMapObj.OnSpriteMapEvent ret = gameObject.onAddSprite;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// The nil-index message is used only when slot 1 gave null; any other failure keeps
			// the exception text.
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index onAddSprite on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onRemoveSprite(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);

			Game.Brivotra.NxMapObj gameObject = (Game.Brivotra.NxMapObj)obj;
			Game.Brivotra.NxMapObj.OnSpriteMapEvent ret = gameObject.onRemoveSprite;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index onRemoveSprite on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_view(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);

			Game.Brivotra.NxMapObj gameObject = (Game.Brivotra.NxMapObj)obj;
			Game.Brivotra.NxMapModel ret = gameObject.m_view;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index m_view on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_listMapSprite(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);

			Game.Brivotra.NxMapObj gameObject = (Game.Brivotra.NxMapObj)obj;
			System.Collections.Generic.List<Game.Brivotra.NxSpriteObj> ret = gameObject.listMapSprite;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index listMapSprite on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mapNavi(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);

			Game.Brivotra.NxMapObj gameObject = (Game.Brivotra.NxMapObj)obj;
			Game.Brivotra.MapNavi ret = gameObject.mapNavi;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index mapNavi on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_objScene(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);

			Game.Brivotra.NxMapObj gameObject = (Game.Brivotra.NxMapObj)obj;
			Game.Brivotra.NxSceneObj ret = gameObject.objScene;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index objScene on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_position(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);

			Game.Brivotra.NxMapObj gameObject = (Game.Brivotra.NxMapObj)obj;
			// ret is a copy of the struct, so edits made in Lua to the pushed value reach the map
			// object only through the position setter.
			UnityEngine.Vector3 ret = gameObject.position;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index position on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_terrain(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);

			Game.Brivotra.NxMapObj gameObject = (Game.Brivotra.NxMapObj)obj;
			Game.Brivotra.TerrainCache ret = gameObject.terrain;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index terrain on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mapVo(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);

			Game.Brivotra.NxMapObj gameObject = (Game.Brivotra.NxMapObj)obj;
			Game.Brivotra.MapConfigVo ret = gameObject.mapVo;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index mapVo on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onAddSprite(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);

			Game.Brivotra.NxMapObj gameObject = (Game.Brivotra.NxMapObj)obj;
			Game.Brivotra.NxMapObj.OnSpriteMapEvent arg0 = null;
			// The Lua type of slot 2 decides how the handler is obtained.
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 // A value that is not a Lua function goes through CheckObject, which raises a Lua
				 // error unless it is already an OnSpriteMapEvent, for example one made by the
				 // OnSpriteMapEvent function registered above.
				 arg0 = (Game.Brivotra.NxMapObj.OnSpriteMapEvent)ToLua.CheckObject(L, 2, typeof(Game.Brivotra.NxMapObj.OnSpriteMapEvent));
			}
			else
			{
				// A plain Lua function is wrapped by DelegateFactory, so Lua code can assign
				// obj.onAddSprite = function(...) end directly.
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(Game.Brivotra.NxMapObj.OnSpriteMapEvent), func) as Game.Brivotra.NxMapObj.OnSpriteMapEvent;
			}

			gameObject.onAddSprite = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index onAddSprite on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onRemoveSprite(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);

			Game.Brivotra.NxMapObj gameObject = (Game.Brivotra.NxMapObj)obj;
			Game.Brivotra.NxMapObj.OnSpriteMapEvent arg0 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			// onRemoveSprite follows the same rule as onAddSprite: a Lua function is wrapped, and
			// anything else must already be an OnSpriteMapEvent delegate.
			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 arg0 = (Game.Brivotra.NxMapObj.OnSpriteMapEvent)ToLua.CheckObject(L, 2, typeof(Game.Brivotra.NxMapObj.OnSpriteMapEvent));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(Game.Brivotra.NxMapObj.OnSpriteMapEvent), func) as Game.Brivotra.NxMapObj.OnSpriteMapEvent;
			}

			gameObject.onRemoveSprite = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index onRemoveSprite on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_view(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			Game.Brivotra.NxMapObj gameObject = (Game.Brivotra.NxMapObj)obj;
			// CheckObject validates slot 2 before the assignment, so a wrong type raises an error
			// and leaves the previous view in place.
			Game.Brivotra.NxMapModel arg0 = (Game.Brivotra.NxMapModel)ToLua.CheckObject(L, 2, typeof(Game.Brivotra.NxMapModel));
			gameObject.m_view = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index m_view on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_objScene(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			Game.Brivotra.NxMapObj gameObject = (Game.Brivotra.NxMapObj)obj;
			Game.Brivotra.NxSceneObj arg0 = (Game.Brivotra.NxSceneObj)ToLua.CheckObject(L, 2, typeof(Game.Brivotra.NxSceneObj));
			gameObject.objScene = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index objScene on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_position(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			Game.Brivotra.NxMapObj gameObject = (Game.Brivotra.NxMapObj)obj;
			// Slot 2 is read as a Vector3 through ToVector3 instead of CheckObject, because
			// Vector3 is a value type.
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			gameObject.position = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index position on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_terrain(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			Game.Brivotra.NxMapObj gameObject = (Game.Brivotra.NxMapObj)obj;
			// As with m_view, a wrongly typed terrain value fails here, before the field is
			// touched.
			Game.Brivotra.TerrainCache arg0 = (Game.Brivotra.TerrainCache)ToLua.CheckObject(L, 2, typeof(Game.Brivotra.TerrainCache));
			gameObject.terrain = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index terrain on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mapVo(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			Game.Brivotra.NxMapObj gameObject = (Game.Brivotra.NxMapObj)obj;
			// A wrongly typed map config is rejected before assignment, leaving mapVo unchanged.
			Game.Brivotra.MapConfigVo arg0 = (Game.Brivotra.MapConfigVo)ToLua.CheckObject(L, 2, typeof(Game.Brivotra.MapConfigVo));
			gameObject.mapVo = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index mapVo on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Game_Brivotra_NxMapObj_OnSpriteMapEvent(IntPtr L)
	{
		try
		{
			// CheckLuaFunction raises an error unless slot 1 is a Lua function. The delegate built
			// from it is pushed so Lua can hand it to the onAddSprite or onRemoveSprite setters.
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(Game.Brivotra.NxMapObj.OnSpriteMapEvent), func);
			ToLua.Push(L, arg0);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

}
