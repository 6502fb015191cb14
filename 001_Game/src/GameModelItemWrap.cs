/// <summary>
/// Exposes GameModelItem to Lua scripts. Register builds the Lua class table and binds each exposed
/// method, metamethod and field accessor to a static callback. Each callback reads its arguments
/// from the Lua stack, checks or casts them, calls into the C# object, pushes any result and
/// returns how many values it pushed. Any exception is caught and turned into a Lua error, so it
/// never crosses back into native code as a C# exception.
/// </summary>
public class GameModelItemWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginClass opens the class table with MonoBehaviour as its base type. Every RegFunction
		// and RegVar that follows attaches to GameModelItem, up to EndClass, which closes the
		// table, so new bindings must go between the two calls.
		L.BeginClass(typeof(GameModelItem), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("HideItem", HideItem);
		L.RegFunction("ShowItem", ShowItem);
		L.RegFunction("IsShow", IsShow);
		L.RegFunction("Release", Release);
		L.RegFunction("Destroy", Destroy);
		// __eq is the Lua metamethod behind the == operator, so Lua comparisons of these objects
		// go through op_Equality instead of raw reference identity.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", Lua_ToString);
		L.RegVar("expirteTime", get_expirteTime, set_expirteTime);
		L.RegVar("modelUrl", get_modelUrl, set_modelUrl);
		L.RegVar("itemPoolType", get_itemPoolType, set_itemPoolType);
		// Passing null as the getter makes modelPool write-only from Lua, because only a setter is
		// bound.
		L.RegVar("modelPool", null, set_modelPool);
		L.RegVar("freeInPool", get_freeInPool, set_freeInPool);
		L.RegVar("startNoUseTime", get_startNoUseTime, set_startNoUseTime);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int HideItem(System.IntPtr L)
	{
		try
		{
			// The single expected argument is the instance itself; a call such as item:HideItem()
			// pushes it at stack index 1, and any other count raises a Lua error.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			GameModelItem obj = (GameModelItem)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameModelItem));
			obj.HideItem();
			// The return value tells Lua how many results were pushed; 0 means the call returns
			// nothing.
			return 0;
		}
		catch(System.Exception e)
		{
			// Converts the C# exception into a Lua error and returns the value Lua expects from
			// the callback, so the script sees an ordinary error.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ShowItem(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			GameModelItem obj = (GameModelItem)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameModelItem));
			obj.ShowItem();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IsShow(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			GameModelItem obj = (GameModelItem)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameModelItem));
			bool o = obj.IsShow();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			// One boolean was pushed, so Lua receives one return value.
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Release(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			GameModelItem obj = (GameModelItem)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameModelItem));
			obj.Release();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Destroy(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			GameModelItem obj = (GameModelItem)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameModelItem));
			obj.Destroy();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject is used here instead of CheckObject, so either side may be nil or any Unity
			// object. A value that is not a UnityEngine.Object fails the cast, and the catch turns
			// that into a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Unity's == operator for UnityEngine.Object is used, so a destroyed object compares
			// equal to nil.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Lua_ToString(System.IntPtr L)
	{
		// There is no try block here; a nil argument yields nil instead of an error.
		object obj = LuaInterface.ToLua.ToObject(L, 1);

		if (obj != null)
		{
			LuaInterface.LuaDLL.lua_pushstring(L, obj.ToString());
		}
		else
		{
			LuaInterface.LuaDLL.lua_pushnil(L);
		}

		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_expirteTime(System.IntPtr L)
	{
		// o is declared outside the try so the catch can tell a nil receiver from other failures.
		// A nil receiver gets the "attempt to index" message, and any other failure keeps the
		// exception's own message.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// ToObject does no type check. A wrong type throws on this cast, and a null o passes
			// the cast but throws on the field access below; the catch handles both.
			GameModelItem obj = (GameModelItem)o;
			int ret = obj.expirteTime;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index expirteTime on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_modelUrl(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GameModelItem obj = (GameModelItem)o;
			string ret = obj.modelUrl;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index modelUrl on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_itemPoolType(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GameModelItem obj = (GameModelItem)o;
			string ret = obj.itemPoolType;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index itemPoolType on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_freeInPool(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GameModelItem obj = (GameModelItem)o;
			bool ret = obj.freeInPool;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index freeInPool on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_startNoUseTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GameModelItem obj = (GameModelItem)o;
			float ret = obj.startNoUseTime;
			// The float field is widened to a Lua number, so Lua reads it with no loss.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index startNoUseTime on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_expirteTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GameModelItem obj = (GameModelItem)o;
			// luaL_checknumber raises a Lua error for a non-number and returns a double. The int
			// cast truncates toward zero, so 2.9 stores 2 and -2.9 stores -2.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.expirteTime = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index expirteTime on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_modelUrl(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GameModelItem obj = (GameModelItem)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.modelUrl = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index modelUrl on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_itemPoolType(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GameModelItem obj = (GameModelItem)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.itemPoolType = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index itemPoolType on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_modelPool(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GameModelItem obj = (GameModelItem)o;
			// CheckObject checks that the second argument is a GameModelPool and raises a Lua
			// error if it is not.
			GameModelPool arg0 = (GameModelPool)LuaInterface.ToLua.CheckObject(L, 2, typeof(GameModelPool));
			obj.modelPool = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index modelPool on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_freeInPool(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GameModelItem obj = (GameModelItem)o;
			// luaL_checkboolean requires a real Lua boolean in the second slot and raises a Lua
			// error for any other type.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.freeInPool = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index freeInPool on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_startNoUseTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GameModelItem obj = (GameModelItem)o;
			// The Lua double is narrowed to float, so Lua may read back a slightly different value
			// than it wrote. For example, 0.1 returns as about 0.100000001.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.startNoUseTime = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index startNoUseTime on a nil value" : e.Message);
		}
	}
}
