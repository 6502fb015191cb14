/// <summary>
/// Exposes Game.Brivotra.ProxyLuaIterface to Lua through ToLua and registers a class table derived
/// from the plain object binding. RetrieveProxy, RemoveProxy and GetProxyNxData are called with a
/// string alone, New builds an instance from two arguments, and the other adapters take the proxy
/// as self at stack index 1. The luaTable and nxdata getters are read-only. OnDataRequest turns a
/// Lua function into the delegate type that RegRequest accepts. Request and RequestSimple take any
/// number of trailing arguments and pass them on as an object array. Adapters with a try/catch
/// convert C# exceptions into Lua errors.
/// </summary>
public class Game_Brivotra_ProxyLuaIterfaceWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(Game.Brivotra.ProxyLuaIterface), typeof(object), null);
		L.RegFunction("RetrieveProxy", new LuaInterface.LuaCSFunction(RetrieveProxy));
		L.RegFunction("RemoveProxy", new LuaInterface.LuaCSFunction(RemoveProxy));
		L.RegFunction("GetProxyNxData", new LuaInterface.LuaCSFunction(GetProxyNxData));
		L.RegFunction("Destroy", new LuaInterface.LuaCSFunction(Destroy));
		L.RegFunction("OnRegister", new LuaInterface.LuaCSFunction(OnRegister));
		L.RegFunction("OnRemove", new LuaInterface.LuaCSFunction(OnRemove));
		L.RegFunction("Request", new LuaInterface.LuaCSFunction(Request));
		L.RegFunction("RequestSimple", new LuaInterface.LuaCSFunction(RequestSimple));
		L.RegFunction("RegRequest", new LuaInterface.LuaCSFunction(RegRequest));
		// New is bound to the constructor adapter, so Lua creates instances with
		// ProxyLuaIterface.New(a, b).
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateGame_Brivotra_ProxyLuaIterface));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(Lua_ToString));
		L.RegVar("luaTable", new LuaInterface.LuaCSFunction(get_luaTable), null);
		L.RegVar("nxdata", new LuaInterface.LuaCSFunction(get_nxdata), null);
		// Calling ProxyLuaIterface.OnDataRequest(fn) from Lua returns a delegate wrapping fn.
		L.RegFunction("OnDataRequest", new LuaInterface.LuaCSFunction(Game_Brivotra_ProxyLuaIterface_OnDataRequest));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateGame_Brivotra_ProxyLuaIterface(System.IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments, which selects the only supported overload.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Only two arguments are accepted. With any other count the else branch raises the
			// "invalid arguments to ctor method" error.
			if (count == 2)
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				// ToVarObject takes the second argument whatever its Lua type and converts it to
				// an object, so no type check happens here.
				object arg1 = LuaInterface.ToLua.ToVarObject(L, 2);
				Game.Brivotra.ProxyLuaIterface obj = new Game.Brivotra.ProxyLuaIterface(arg0,arg1);
				// PushObject wraps the new proxy for Lua and returns it as the single result.
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Game.Brivotra.ProxyLuaIterface.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RetrieveProxy(System.IntPtr L)
	{
		try
		{
			// RetrieveProxy is static, so its one argument is the string key itself, with no self
			// object: ProxyLuaIterface.RetrieveProxy("x").
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			Game.Brivotra.ProxyLuaIterface o = Game.Brivotra.ProxyLuaIterface.RetrieveProxy(arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RemoveProxy(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			Game.Brivotra.ProxyLuaIterface.RemoveProxy(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetProxyNxData(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			Game.Brivotra.NxData o = Game.Brivotra.ProxyLuaIterface.GetProxyNxData(arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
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
			Game.Brivotra.ProxyLuaIterface obj = (Game.Brivotra.ProxyLuaIterface)LuaInterface.ToLua.CheckObject(L, 1, typeof(Game.Brivotra.ProxyLuaIterface));
			obj.Destroy();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnRegister(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Game.Brivotra.ProxyLuaIterface obj = (Game.Brivotra.ProxyLuaIterface)LuaInterface.ToLua.CheckObject(L, 1, typeof(Game.Brivotra.ProxyLuaIterface));
			obj.OnRegister();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnRemove(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Game.Brivotra.ProxyLuaIterface obj = (Game.Brivotra.ProxyLuaIterface)LuaInterface.ToLua.CheckObject(L, 1, typeof(Game.Brivotra.ProxyLuaIterface));
			obj.OnRemove();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Request(System.IntPtr L)
	{
		try
		{
			// No fixed count is checked. The proxy, a string and a table are required at indexes 1
			// to 3, and everything after them is gathered as extra parameters.
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			Game.Brivotra.ProxyLuaIterface obj = (Game.Brivotra.ProxyLuaIterface)LuaInterface.ToLua.CheckObject(L, 1, typeof(Game.Brivotra.ProxyLuaIterface));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 3);
			// ToParamsObject collects count - 3 values starting at index 4. For proxy:Request("k",
			// t, 5, "x") count is 5, so objs2 holds two entries.
			object[] objs2 = LuaInterface.ToLua.ToParamsObject(L, 4, count - 3);
			object o = obj.Request(arg0,arg1,objs2);
			// Push converts the returned object according to its runtime type, and one result is
			// returned.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RequestSimple(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			Game.Brivotra.ProxyLuaIterface obj = (Game.Brivotra.ProxyLuaIterface)LuaInterface.ToLua.CheckObject(L, 1, typeof(Game.Brivotra.ProxyLuaIterface));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// This works like Request without the table: extras start at index 3, so count - 2 of
			// them are collected.
			object[] objs1 = LuaInterface.ToLua.ToParamsObject(L, 3, count - 2);
			object o = obj.RequestSimple(arg0,objs1);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RegRequest(System.IntPtr L)
	{
		try
		{
			// Exactly three values are needed: self, a string key, and a handler that is either a
			// Lua function or an existing OnDataRequest delegate.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			Game.Brivotra.ProxyLuaIterface obj = (Game.Brivotra.ProxyLuaIterface)LuaInterface.ToLua.CheckObject(L, 1, typeof(Game.Brivotra.ProxyLuaIterface));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			Game.Brivotra.OnDataRequest arg1 = null;
			LuaInterface.LuaTypes funcType3 = LuaInterface.LuaDLL.lua_type(L, 3);

			if (funcType3 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				 // A non-function value must already be an OnDataRequest delegate object,
				 // otherwise CheckObject raises a Lua error.
				 arg1 = (Game.Brivotra.OnDataRequest)LuaInterface.ToLua.CheckObject(L, 3, typeof(Game.Brivotra.OnDataRequest));
			}
			else
			{
				// A Lua function is wrapped by DelegateFactory, so RegRequest receives a regular
				// delegate that calls back into Lua.
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 3);
				arg1 = DelegateFactory.CreateDelegate(typeof(Game.Brivotra.OnDataRequest), func) as Game.Brivotra.OnDataRequest;
			}

			obj.RegRequest(arg0,arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Lua_ToString(System.IntPtr L)
	{
		// This adapter has no try/catch, and a nil argument pushes nil instead of a string.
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
	static int get_luaTable(System.IntPtr L)
	{
		// o is declared outside the try so the catch can tell a nil receiver apart from other
		// failures.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// With a nil receiver o is null, the cast still succeeds, and reading luaTable throws
			// NullReferenceException, which the catch reports as "attempt to index luaTable on a
			// nil value". A non-proxy value fails the cast and is reported with the exception's
			// own message.
			Game.Brivotra.ProxyLuaIterface obj = (Game.Brivotra.ProxyLuaIterface)o;
			object ret = obj.luaTable;
			// ret is typed object here, so Push picks the Lua form from its runtime type.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index luaTable on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_nxdata(System.IntPtr L)
	{
		// Nil is handled as in get_luaTable: a null o leads to the "attempt to index nxdata on a
		// nil value" message.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Game.Brivotra.ProxyLuaIterface obj = (Game.Brivotra.ProxyLuaIterface)o;
			Game.Brivotra.NxData ret = obj.nxdata;
			// PushObject is used because nxdata is statically an NxData reference and is pushed as
			// object userdata.
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index nxdata on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Game_Brivotra_ProxyLuaIterface_OnDataRequest(System.IntPtr L)
	{
		try
		{
			// CheckLuaFunction raises a Lua error unless index 1 holds a function. The wrapped
			// delegate is returned, so a script can build an OnDataRequest once and pass it to
			// RegRequest, which accepts it through its non-function branch.
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(Game.Brivotra.OnDataRequest), func);
			LuaInterface.ToLua.Push(L, arg0);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
