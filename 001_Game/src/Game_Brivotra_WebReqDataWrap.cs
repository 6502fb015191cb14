/*
 * Exposes WebReqData's four fields to Lua as properties. Each getter takes self at index 1 and
 * pushes the field's value. Each setter takes self at index 1 and the new value at index 2, then
 * assigns the value. When self is nil, both getters and setters report "attempt to index <field>
 * on a nil value" in place of the exception's own message.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua bindings for Game.Brivotra.WebReqData; every field has both a getter and a setter.
/// </summary>
public class Game_Brivotra_WebReqDataWrap
{
	public static void Register(LuaState L)
	{
		// Every RegVar here passes a setter, so Lua can both read and assign url, savepath,
		// restype and fileInfo.
		L.BeginClass(typeof(Game.Brivotra.WebReqData), typeof(System.Object), null);
		L.RegFunction("New", new LuaCSFunction(_CreateGame_Brivotra_WebReqData));
		L.RegFunction("__tostring", new LuaCSFunction(Lua_ToString));
		L.RegVar("url", new LuaCSFunction(get_url), new LuaCSFunction(set_url));
		L.RegVar("savepath", new LuaCSFunction(get_savepath), new LuaCSFunction(set_savepath));
		L.RegVar("restype", new LuaCSFunction(get_restype), new LuaCSFunction(set_restype));
		L.RegVar("fileInfo", new LuaCSFunction(get_fileInfo), new LuaCSFunction(set_fileInfo));
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int _CreateGame_Brivotra_WebReqData(IntPtr L)
	{
		try
		{
			// Only WebReqData.New() with no arguments builds an object. Any argument, including
			// the class table from a colon call, raises.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Game.Brivotra.WebReqData obj = new Game.Brivotra.WebReqData();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Game.Brivotra.WebReqData.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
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

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_url(IntPtr L)
	{
		// o is declared before the try so the catch block can tell whether self was nil and pick
		// the matching message.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// A non-null self of another type fails this cast. In that case the exception's own
			// message is used, because o is not null. A nil self passes the cast as null and then
			// throws when the field is read.
			Game.Brivotra.WebReqData obj = (Game.Brivotra.WebReqData)o;
			string ret = obj.url;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index url on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_savepath(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Game.Brivotra.WebReqData obj = (Game.Brivotra.WebReqData)o;
			string ret = obj.savepath;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index savepath on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_restype(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Game.Brivotra.WebReqData obj = (Game.Brivotra.WebReqData)o;
			int ret = obj.restype;
			// restype is an int and is pushed as a Lua integer.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index restype on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_fileInfo(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Game.Brivotra.WebReqData obj = (Game.Brivotra.WebReqData)o;
			Resource.UpdateFileInfo ret = obj.fileInfo;
			// fileInfo is pushed as a userdata reference to the object held in the field.
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index fileInfo on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_url(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Game.Brivotra.WebReqData obj = (Game.Brivotra.WebReqData)o;
			// CheckString validates index 2 before the assignment, so a value it rejects leaves
			// url unchanged.
			string arg0 = ToLua.CheckString(L, 2);
			obj.url = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index url on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_savepath(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Game.Brivotra.WebReqData obj = (Game.Brivotra.WebReqData)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.savepath = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index savepath on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_restype(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Game.Brivotra.WebReqData obj = (Game.Brivotra.WebReqData)o;
			// luaL_checknumber returns a double, and the int cast truncates toward zero: 3.7
			// becomes 3 and -1.5 becomes -1.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.restype = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index restype on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_fileInfo(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Game.Brivotra.WebReqData obj = (Game.Brivotra.WebReqData)o;
			// CheckObject requires an UpdateFileInfo userdata at index 2 and raises for any other
			// type.
			Resource.UpdateFileInfo arg0 = (Resource.UpdateFileInfo)ToLua.CheckObject(L, 2, typeof(Resource.UpdateFileInfo));
			obj.fileInfo = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index fileInfo on a nil value" : e.Message);
		}
	}
}
