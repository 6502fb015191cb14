/*
 * Makes Resource.VersionInfo usable from Lua through ToLua. Register declares the class with
 * System.Object as its base and binds a ToString method, a New constructor, a __tostring
 * metamethod and the apkVersion and assetVersion fields. Every RegFunction and RegVar call sits
 * between BeginClass and EndClass. Each callback reads its arguments from the Lua stack at L and
 * pushes its result. It returns the number of values it pushed: 1 for getters, constructor and
 * string conversion, 0 for setters.
 */
using System;
using LuaInterface;

public class Resource_VersionInfoWrap
{
	public Resource_VersionInfoWrap()
	{
	}

	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Resource.VersionInfo), typeof(System.Object));
		L.RegFunction("ToString", ToString);
		L.RegFunction("New", _CreateResource_VersionInfo);
		L.RegFunction("__tostring", Lua_ToString);
		L.RegVar("apkVersion", get_apkVersion, set_apkVersion);
		L.RegVar("assetVersion", get_assetVersion, set_assetVersion);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateResource_VersionInfo(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// New accepts only zero arguments. A call such as New(1) raises a Lua error instead of
			// building an object.
			if (count == 0)
			{
				Resource.VersionInfo obj = new Resource.VersionInfo();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Resource.VersionInfo.New");
			}
		}
		catch(Exception e)
		{
			// Managed exceptions are converted into Lua errors here rather than being left to
			// cross back into native Lua code.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ToString(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Resource.VersionInfo obj = (Resource.VersionInfo)ToLua.CheckObject(L, 1, typeof(Resource.VersionInfo));
			string o = obj.ToString();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Lua_ToString(IntPtr L)
	{
		// Unlike ToString, this metamethod neither checks the argument count nor catches
		// exceptions. When slot 1 yields no object it pushes nil.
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
	static int get_apkVersion(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			Resource.VersionInfo obj = (Resource.VersionInfo)o;
			Int32 ret = obj.apkVersion;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			// If slot 1 held nil, the cast succeeds and the field read throws, so the Lua error
			// gets a clearer index-on-nil message instead of the exception text.
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index apkVersion on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_assetVersion(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			Resource.VersionInfo obj = (Resource.VersionInfo)o;
			Int32 ret = obj.assetVersion;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index assetVersion on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_apkVersion(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			Resource.VersionInfo obj = (Resource.VersionInfo)o;
			// luaL_checknumber raises a Lua error for a non-numeric value. The cast drops any
			// fraction, so 3.7 is stored as 3.
			Int32 arg0 = (Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.apkVersion = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index apkVersion on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_assetVersion(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			Resource.VersionInfo obj = (Resource.VersionInfo)o;
			Int32 arg0 = (Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.assetVersion = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index assetVersion on a nil value" : e.Message);
		}
	}
}
