/*
 * Exposes Game.Brivotra.LuaSpriteObj to Lua through the tolua runtime. Register binds each
 * Lua-visible name to a static callback. Each callback reads its inputs from the Lua stack by
 * slot, with the object itself in slot 1. It then calls the matching member, pushes any result and
 * returns how many values it pushed. Every callback except Lua_ToString catches exceptions and
 * hands them to toluaL_exception, so a C# failure surfaces as a Lua error.
 */
using System;
using LuaInterface;

public class Game_Brivotra_LuaSpriteObjWrap
{
	public static void Register(LuaState L)
	{
		// The class is registered with LuaSpriteDataObj as its base type, so the names below sit
		// on top of whatever that base registers.
		L.BeginClass(typeof(Game.Brivotra.LuaSpriteObj), typeof(Game.Brivotra.LuaSpriteDataObj), null);
		L.RegFunction("SetPosition", new LuaCSFunction(SetPosition));
		L.RegFunction("SetHeader", new LuaCSFunction(SetHeader));
		L.RegFunction("SetOption", new LuaCSFunction(SetOption));
		L.RegFunction("GetOption", new LuaCSFunction(GetOption));
		L.RegFunction("DoAction", new LuaCSFunction(DoAction));
		L.RegFunction("AddEvent", new LuaCSFunction(AddEvent));
		L.RegFunction("RemoveEvent", new LuaCSFunction(RemoveEvent));
		// Lua code creates instances with LuaSpriteObj.New(sprite), which lands in the constructor
		// callback.
		L.RegFunction("New", new LuaCSFunction(_CreateGame_Brivotra_LuaSpriteObj));
		L.RegFunction("__tostring", new LuaCSFunction(Lua_ToString));
		// A null setter makes the field read-only from Lua; uid, valid and intBlock are registered
		// this way.
		L.RegVar("uid", new LuaCSFunction(get_uid), null);
		L.RegVar("valid", new LuaCSFunction(get_valid), null);
		L.RegVar("position", new LuaCSFunction(get_position), new LuaCSFunction(set_position));
		L.RegVar("header", new LuaCSFunction(get_header), new LuaCSFunction(set_header));
		L.RegVar("altitude", new LuaCSFunction(get_altitude), new LuaCSFunction(set_altitude));
		L.RegVar("intBlock", new LuaCSFunction(get_intBlock), null);
		L.RegVar("strGroupTag", new LuaCSFunction(get_strGroupTag), new LuaCSFunction(set_strGroupTag));
		L.RegVar("strGroupCamp", new LuaCSFunction(get_strGroupCamp), new LuaCSFunction(set_strGroupCamp));
		L.RegVar("roof", new LuaCSFunction(get_roof), new LuaCSFunction(set_roof));
		L.RegVar("fltRadius", new LuaCSFunction(get_fltRadius), new LuaCSFunction(set_fltRadius));
		L.RegVar("fltWeight", new LuaCSFunction(get_fltWeight), new LuaCSFunction(set_fltWeight));
		// Every RegFunction and RegVar call must sit between BeginClass and EndClass, or it is not
		// attached to this class.
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets ahead-of-time compiled builds call this static method from native Lua
	/// code, and every callback here carries it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateGame_Brivotra_LuaSpriteObj(IntPtr L)
	{
		try
		{
			// The count is the total number of values passed. New(sprite) gives 1; New() or New(a,
			// b) goes to the error branch.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// CheckObject raises a Lua error if slot 1 is not an NxSpriteObj.
				Game.Brivotra.NxSpriteObj arg0 = (Game.Brivotra.NxSpriteObj)ToLua.CheckObject(L, 1, typeof(Game.Brivotra.NxSpriteObj));
				Game.Brivotra.LuaSpriteObj obj = new Game.Brivotra.LuaSpriteObj(arg0);
				// The new instance is pushed as a Lua object, and returning 1 tells Lua there is
				// one result.
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Game.Brivotra.LuaSpriteObj.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetPosition(IntPtr L)
	{
		try
		{
			// The count of 3 includes the object, which matches the colon call obj:SetPosition(x,
			// y): obj is in slot 1, x in slot 2 and y in slot 3.
			ToLua.CheckArgsCount(L, 3);
			Game.Brivotra.LuaSpriteObj obj = (Game.Brivotra.LuaSpriteObj)ToLua.CheckObject(L, 1, typeof(Game.Brivotra.LuaSpriteObj));
			// luaL_checknumber raises a Lua error for a non-number and returns a double, which is
			// narrowed to float here.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			obj.SetPosition(arg0, arg1);
			// Returning 0 means the Lua call yields no values.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetHeader(IntPtr L)
	{
		try
		{
			// Uses the same three-slot layout as SetPosition, with the two numbers passed to
			// SetHeader.
			ToLua.CheckArgsCount(L, 3);
			Game.Brivotra.LuaSpriteObj obj = (Game.Brivotra.LuaSpriteObj)ToLua.CheckObject(L, 1, typeof(Game.Brivotra.LuaSpriteObj));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			obj.SetHeader(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetOption(IntPtr L)
	{
		try
		{
			// No fixed argument count here; count only sizes the trailing values. For
			// obj:SetOption(5, "a", true), count is 4, so two values starting at slot 3 are
			// collected.
			int count = LuaDLL.lua_gettop(L);
			Game.Brivotra.LuaSpriteObj obj = (Game.Brivotra.LuaSpriteObj)ToLua.CheckObject(L, 1, typeof(Game.Brivotra.LuaSpriteObj));
			// The cast truncates toward zero, so 2.7 becomes 2. A missing key fails here before
			// any trailing values are read.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// With only the object and key passed, count - 2 is 0 and no trailing values are
			// requested.
			object[] objs1 = ToLua.ToParamsObject(L, 3, count - 2);
			obj.SetOption(arg0, objs1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetOption(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			Game.Brivotra.LuaSpriteObj obj = (Game.Brivotra.LuaSpriteObj)ToLua.CheckObject(L, 1, typeof(Game.Brivotra.LuaSpriteObj));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// Trailing values are collected the same way as in SetOption.
			object[] objs1 = ToLua.ToParamsObject(L, 3, count - 2);
			System.Object o = obj.GetOption(arg0, objs1);
			// ToLua.Push picks the Lua representation from the runtime type of the returned
			// object.
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DoAction(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			Game.Brivotra.LuaSpriteObj obj = (Game.Brivotra.LuaSpriteObj)ToLua.CheckObject(L, 1, typeof(Game.Brivotra.LuaSpriteObj));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// Follows the GetOption pattern: an int key, the remaining values as an object array,
			// and one value returned to Lua.
			object[] objs1 = ToLua.ToParamsObject(L, 3, count - 2);
			System.Object o = obj.DoAction(arg0, objs1);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AddEvent(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Game.Brivotra.LuaSpriteObj obj = (Game.Brivotra.LuaSpriteObj)ToLua.CheckObject(L, 1, typeof(Game.Brivotra.LuaSpriteObj));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// Slot 3 must be a Lua function, and the LuaFunction reference built from it is handed
			// to the object.
			LuaFunction arg1 = ToLua.CheckLuaFunction(L, 3);
			obj.AddEvent(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RemoveEvent(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Game.Brivotra.LuaSpriteObj obj = (Game.Brivotra.LuaSpriteObj)ToLua.CheckObject(L, 1, typeof(Game.Brivotra.LuaSpriteObj));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// Uses the same slot layout and checks as AddEvent.
			LuaFunction arg1 = ToLua.CheckLuaFunction(L, 3);
			obj.RemoveEvent(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Lua_ToString(IntPtr L)
	{
		// Unlike the other callbacks, there is no try block here, so an exception thrown by
		// ToString is not converted to a Lua error.
		object obj = ToLua.ToObject(L, 1);

		if (obj != null)
		{
			LuaDLL.lua_pushstring(L, obj.ToString());
		}
		else
		{
			// If slot 1 yields no object, nil is pushed in place of a string.
			LuaDLL.lua_pushnil(L);
		}
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_uid(IntPtr L)
	{
		// o is declared outside the try so the catch can tell a nil receiver apart from any other
		// failure.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// A nil receiver gives a null o. The cast still succeeds, and the member read below
			// throws, so the catch reports the "nil value" message. A receiver of the wrong type
			// fails the cast with o non-null, so the exception's own message is used instead.
			Game.Brivotra.LuaSpriteObj obj = (Game.Brivotra.LuaSpriteObj)o;
			int ret = obj.uid;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index uid on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_valid(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Game.Brivotra.LuaSpriteObj obj = (Game.Brivotra.LuaSpriteObj)o;
			bool ret = obj.valid;
			// The bool reaches Lua as a native boolean, not a number.
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index valid on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_position(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Game.Brivotra.LuaSpriteObj obj = (Game.Brivotra.LuaSpriteObj)o;
			// Vector2 is a struct, so Lua receives a copy of it. Changing that copy does not move
			// the sprite until it is assigned back through the position setter.
			UnityEngine.Vector2 ret = obj.position;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index position on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_header(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Game.Brivotra.LuaSpriteObj obj = (Game.Brivotra.LuaSpriteObj)o;
			// Same copy rule as position: changes only apply when assigned back through the header
			// setter.
			UnityEngine.Vector2 ret = obj.header;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index header on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_altitude(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Game.Brivotra.LuaSpriteObj obj = (Game.Brivotra.LuaSpriteObj)o;
			float ret = obj.altitude;
			// The float is widened to a Lua number (double) without loss.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index altitude on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_intBlock(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Game.Brivotra.LuaSpriteObj obj = (Game.Brivotra.LuaSpriteObj)o;
			// Pushed as a Lua integer. The field has no setter, so Lua can only read it.
			int ret = obj.intBlock;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index intBlock on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_strGroupTag(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Game.Brivotra.LuaSpriteObj obj = (Game.Brivotra.LuaSpriteObj)o;
			// The value is an int and is pushed as a Lua integer, just like intBlock.
			int ret = obj.strGroupTag;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index strGroupTag on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_strGroupCamp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Game.Brivotra.LuaSpriteObj obj = (Game.Brivotra.LuaSpriteObj)o;
			// Also read as an int and pushed as a Lua integer.
			int ret = obj.strGroupCamp;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index strGroupCamp on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_roof(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Game.Brivotra.LuaSpriteObj obj = (Game.Brivotra.LuaSpriteObj)o;
			// The float is widened to a Lua number.
			float ret = obj.roof;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index roof on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_fltRadius(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Game.Brivotra.LuaSpriteObj obj = (Game.Brivotra.LuaSpriteObj)o;
			// The float is widened to a Lua number.
			float ret = obj.fltRadius;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index fltRadius on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_fltWeight(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Game.Brivotra.LuaSpriteObj obj = (Game.Brivotra.LuaSpriteObj)o;
			// The float is widened to a Lua number.
			float ret = obj.fltWeight;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index fltWeight on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_position(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Game.Brivotra.LuaSpriteObj obj = (Game.Brivotra.LuaSpriteObj)o;
			// For the Lua assignment obj.position = v, the object is in slot 1 and v is in slot 2.
			UnityEngine.Vector2 arg0 = ToLua.ToVector2(L, 2);
			obj.position = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index position on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_header(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Game.Brivotra.LuaSpriteObj obj = (Game.Brivotra.LuaSpriteObj)o;
			// Reads slot 2 as a Vector2, the same way the position setter does.
			UnityEngine.Vector2 arg0 = ToLua.ToVector2(L, 2);
			obj.header = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index header on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_altitude(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Game.Brivotra.LuaSpriteObj obj = (Game.Brivotra.LuaSpriteObj)o;
			// A non-number value raises a Lua error before anything is assigned.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.altitude = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index altitude on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_strGroupTag(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Game.Brivotra.LuaSpriteObj obj = (Game.Brivotra.LuaSpriteObj)o;
			// The cast truncates toward zero, so 3.9 is stored as 3.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.strGroupTag = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index strGroupTag on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_strGroupCamp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Game.Brivotra.LuaSpriteObj obj = (Game.Brivotra.LuaSpriteObj)o;
			// Same truncation as strGroupTag: -1.5 becomes -1.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.strGroupCamp = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index strGroupCamp on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_roof(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Game.Brivotra.LuaSpriteObj obj = (Game.Brivotra.LuaSpriteObj)o;
			// The Lua number is narrowed to float, so its precision may drop.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.roof = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index roof on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_fltRadius(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Game.Brivotra.LuaSpriteObj obj = (Game.Brivotra.LuaSpriteObj)o;
			// Narrowed to float, like the other float setters.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.fltRadius = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index fltRadius on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_fltWeight(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Game.Brivotra.LuaSpriteObj obj = (Game.Brivotra.LuaSpriteObj)o;
			// Narrowed to float, and a non-number value raises a Lua error before the assignment.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.fltWeight = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index fltWeight on a nil value");
		}
	}
}
