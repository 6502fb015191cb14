/// <summary>
/// Exposes Game.Brivotra.AndroidClientErrorManager to Lua with a zero-argument New, the Register
/// and UnRegister instance methods, SetHandLogFunc for installing a three-string callback, tostring
/// support and a read-only static Instance. Each callback reads the manager from slot 1 when it
/// needs one, forwards to the C# member and returns the count of values pushed.
/// </summary>
public class Game_Brivotra_AndroidClientErrorManagerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(Game.Brivotra.AndroidClientErrorManager), typeof(object), null);
		// The Lua name Register maps to _Register, which is a separate method from this class's
		// own static Register(LuaState).
		L.RegFunction("Register", new LuaInterface.LuaCSFunction(_Register));
		L.RegFunction("UnRegister", new LuaInterface.LuaCSFunction(UnRegister));
		L.RegFunction("SetHandLogFunc", new LuaInterface.LuaCSFunction(SetHandLogFunc));
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateGame_Brivotra_AndroidClientErrorManager));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(Lua_ToString));
		L.RegVar("Instance", new LuaInterface.LuaCSFunction(get_Instance), null);
		L.EndClass();
	}

	/// <summary>
	/// Works like the other New callbacks: any argument at all leads to luaL_throw instead of a new
	/// object.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateGame_Brivotra_AndroidClientErrorManager(System.IntPtr L)
	{
		try 
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Game.Brivotra.AndroidClientErrorManager obj = new Game.Brivotra.AndroidClientErrorManager();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Game.Brivotra.AndroidClientErrorManager.New");
			}
		}
		catch(System.Exception e) 
		{ 
			return LuaInterface.LuaDLL.toluaL_exception(L, e); 
		}
	}

	/// <summary>
	/// Register and UnRegister each take only the manager and push nothing back.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int _Register(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Game.Brivotra.AndroidClientErrorManager obj = (Game.Brivotra.AndroidClientErrorManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(Game.Brivotra.AndroidClientErrorManager));
			obj.Register();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int UnRegister(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Game.Brivotra.AndroidClientErrorManager obj = (Game.Brivotra.AndroidClientErrorManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(Game.Brivotra.AndroidClientErrorManager));
			obj.UnRegister();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Slot 2 may be a Lua function, which is wrapped as Action&lt;string,string,string&gt;, or an
	/// object that CheckObject accepts as that action type.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetHandLogFunc(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Game.Brivotra.AndroidClientErrorManager obj = (Game.Brivotra.AndroidClientErrorManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(Game.Brivotra.AndroidClientErrorManager));
			System.Action<string,string,string> arg0 = null;
			LuaInterface.LuaTypes funcType1 = LuaInterface.LuaDLL.lua_type(L, 2);

			if (funcType1 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
                 arg0 = (System.Action<string,string,string>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Action<string,string,string>));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(System.Action<string,string,string>), func) as System.Action<string,string,string>;
			}

			obj.SetHandLogFunc(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes nil when slot 1 has no object to convert.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int Lua_ToString(System.IntPtr L)
	{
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

	/// <summary>
	/// Pushes the static Instance without reading any argument.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Instance(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.PushObject(L, Game.Brivotra.AndroidClientErrorManager.Instance);
            return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

}
