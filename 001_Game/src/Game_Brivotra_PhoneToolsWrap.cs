/// <summary>
/// Exposes the members of Game.Brivotra.PhoneTools to Lua scripts through the ToLua binding layer.
/// Register opens a class table that inherits from the MonoBehaviour binding, binds each static
/// adapter below to a Lua name, and closes the table. At call time most adapters check the argument
/// count and the argument types on the Lua stack. They then forward the values to the PhoneTools
/// object passed at index 1, or read the static Instance, and return how many results they pushed
/// back. Adapters wrapped in try/catch turn any C# exception into a Lua error so it does not cross
/// the native boundary.
/// </summary>
public class Game_Brivotra_PhoneToolsWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginClass and EndClass bracket the registrations, so every RegFunction and RegVar call
		// between them lands on the PhoneTools class table. Passing MonoBehaviour as the base lets
		// lookups fall through to that type's binding.
		L.BeginClass(typeof(Game.Brivotra.PhoneTools), typeof(UnityEngine.MonoBehaviour), null);
		// Each RegFunction binds a Lua-visible name to one static adapter below, so scripts call
		// tools:Name(...) and reach the matching PhoneTools method.
		L.RegFunction("Init", new LuaInterface.LuaCSFunction(Init));
		L.RegFunction("GetBatteryStatus", new LuaInterface.LuaCSFunction(GetBatteryStatus));
		L.RegFunction("GetWifiStatus", new LuaInterface.LuaCSFunction(GetWifiStatus));
		L.RegFunction("TakePhoto", new LuaInterface.LuaCSFunction(TakePhoto));
		L.RegFunction("RecordVoice", new LuaInterface.LuaCSFunction(RecordVoice));
		L.RegFunction("PlayVoice", new LuaInterface.LuaCSFunction(PlayVoice));
		L.RegFunction("StopVoice", new LuaInterface.LuaCSFunction(StopVoice));
		L.RegFunction("SaveFile", new LuaInterface.LuaCSFunction(SaveFile));
		L.RegFunction("GetFile", new LuaInterface.LuaCSFunction(GetFile));
		L.RegFunction("CutSmallCustomImage", new LuaInterface.LuaCSFunction(CutSmallCustomImage));
		L.RegFunction("GetDeviceId", new LuaInterface.LuaCSFunction(GetDeviceId));
		L.RegFunction("GetPackageInfo", new LuaInterface.LuaCSFunction(GetPackageInfo));
		L.RegFunction("GetPackageName", new LuaInterface.LuaCSFunction(GetPackageName));
		L.RegFunction("CopyTextToClipboard", new LuaInterface.LuaCSFunction(CopyTextToClipboard));
		L.RegFunction("MakeToast", new LuaInterface.LuaCSFunction(MakeToast));
		L.RegFunction("OnShowErrorMsg", new LuaInterface.LuaCSFunction(OnShowErrorMsg));
		// Lua compares two userdata with == through the __eq metamethod, so this sends the
		// comparison to op_Equality and Unity's object equality.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		// __tostring makes tostring(obj) in Lua call the object's C# ToString.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(Lua_ToString));
		// Instance is read-only from Lua: a getter is supplied and the setter slot is null.
		L.RegVar("Instance", new LuaInterface.LuaCSFunction(get_Instance), null);
		L.EndClass();
	}

	/// <summary>
	/// The instance adapters expect Lua method-call syntax (tools:Init()), which places the
	/// PhoneTools object at stack index 1. The returned int is the number of Lua results, zero here
	/// because Init returns nothing. The attribute marks the static method as a native callback of
	/// the LuaCSFunction shape.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Init(System.IntPtr L)
	{
		try
		{
			// Raises a Lua error unless exactly one value, the self object, is on the stack, so
			// tools.Init() with no object fails here.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckObject raises a Lua error when index 1 is not a PhoneTools, so the cast is only
			// reached with a matching object.
			Game.Brivotra.PhoneTools obj = (Game.Brivotra.PhoneTools)LuaInterface.ToLua.CheckObject(L, 1, typeof(Game.Brivotra.PhoneTools));
			obj.Init();
			return 0;
		}
		catch (System.Exception e)
		{
			// toluaL_exception converts the caught C# exception into a Lua error, so the script
			// sees an ordinary error instead of an exception escaping into native code.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetBatteryStatus(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Game.Brivotra.PhoneTools obj = (Game.Brivotra.PhoneTools)LuaInterface.ToLua.CheckObject(L, 1, typeof(Game.Brivotra.PhoneTools));
			obj.GetBatteryStatus();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetWifiStatus(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Game.Brivotra.PhoneTools obj = (Game.Brivotra.PhoneTools)LuaInterface.ToLua.CheckObject(L, 1, typeof(Game.Brivotra.PhoneTools));
			obj.GetWifiStatus();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int TakePhoto(System.IntPtr L)
	{
		try
		{
			// Two values are required, self plus one string: tools:TakePhoto("a") passes this
			// check, while tools:TakePhoto() fails it.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Game.Brivotra.PhoneTools obj = (Game.Brivotra.PhoneTools)LuaInterface.ToLua.CheckObject(L, 1, typeof(Game.Brivotra.PhoneTools));
			// CheckString raises a Lua error if the second value is not a string, before TakePhoto
			// is ever called.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.TakePhoto(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RecordVoice(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Game.Brivotra.PhoneTools obj = (Game.Brivotra.PhoneTools)LuaInterface.ToLua.CheckObject(L, 1, typeof(Game.Brivotra.PhoneTools));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.RecordVoice(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PlayVoice(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Game.Brivotra.PhoneTools obj = (Game.Brivotra.PhoneTools)LuaInterface.ToLua.CheckObject(L, 1, typeof(Game.Brivotra.PhoneTools));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.PlayVoice(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int StopVoice(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Game.Brivotra.PhoneTools obj = (Game.Brivotra.PhoneTools)LuaInterface.ToLua.CheckObject(L, 1, typeof(Game.Brivotra.PhoneTools));
			obj.StopVoice();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SaveFile(System.IntPtr L)
	{
		try
		{
			// Three stack values are needed: self, a string, and a byte buffer.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			Game.Brivotra.PhoneTools obj = (Game.Brivotra.PhoneTools)LuaInterface.ToLua.CheckObject(L, 1, typeof(Game.Brivotra.PhoneTools));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// The third Lua value is read into a byte[] before the call, and a value that cannot
			// be read this way raises a Lua error.
			byte[] arg1 = LuaInterface.ToLua.CheckByteBuffer(L, 3);
			obj.SaveFile(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetFile(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			Game.Brivotra.PhoneTools obj = (Game.Brivotra.PhoneTools)LuaInterface.ToLua.CheckObject(L, 1, typeof(Game.Brivotra.PhoneTools));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// The callback starts as null and is filled in by one of the two branches below.
			System.Action<UnityEngine.WWW> arg1 = null;
			// The Lua type of the third argument decides how the callback is built.
			LuaInterface.LuaTypes funcType3 = LuaInterface.LuaDLL.lua_type(L, 3);

			if (funcType3 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				 // Anything other than a Lua function must already be an Action<WWW> object,
				 // otherwise CheckObject raises a Lua error.
				 arg1 = (System.Action<UnityEngine.WWW>)LuaInterface.ToLua.CheckObject(L, 3, typeof(System.Action<UnityEngine.WWW>));
			}
			else
			{
				// A plain Lua function is wrapped into an Action<WWW> by DelegateFactory, so
				// GetFile receives an ordinary delegate whose invocation calls back into the Lua
				// function.
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 3);
				arg1 = DelegateFactory.CreateDelegate(typeof(System.Action<UnityEngine.WWW>), func) as System.Action<UnityEngine.WWW>;
			}

			obj.GetFile(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CutSmallCustomImage(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			Game.Brivotra.PhoneTools obj = (Game.Brivotra.PhoneTools)LuaInterface.ToLua.CheckObject(L, 1, typeof(Game.Brivotra.PhoneTools));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			obj.CutSmallCustomImage(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetDeviceId(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Game.Brivotra.PhoneTools obj = (Game.Brivotra.PhoneTools)LuaInterface.ToLua.CheckObject(L, 1, typeof(Game.Brivotra.PhoneTools));
			// The string result is pushed onto the Lua stack and the adapter returns 1, so Lua
			// receives one return value. GetPackageInfo and GetPackageName follow the same
			// pattern.
			string o = obj.GetDeviceId();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetPackageInfo(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Game.Brivotra.PhoneTools obj = (Game.Brivotra.PhoneTools)LuaInterface.ToLua.CheckObject(L, 1, typeof(Game.Brivotra.PhoneTools));
			string o = obj.GetPackageInfo();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetPackageName(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Game.Brivotra.PhoneTools obj = (Game.Brivotra.PhoneTools)LuaInterface.ToLua.CheckObject(L, 1, typeof(Game.Brivotra.PhoneTools));
			string o = obj.GetPackageName();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CopyTextToClipboard(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Game.Brivotra.PhoneTools obj = (Game.Brivotra.PhoneTools)LuaInterface.ToLua.CheckObject(L, 1, typeof(Game.Brivotra.PhoneTools));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.CopyTextToClipboard(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int MakeToast(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			Game.Brivotra.PhoneTools obj = (Game.Brivotra.PhoneTools)LuaInterface.ToLua.CheckObject(L, 1, typeof(Game.Brivotra.PhoneTools));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// luaL_checknumber yields a double, and the cast truncates toward zero, so a script
			// passing 2.9 gives 2 and -1.5 gives -1.
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.MakeToast(arg0,arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnShowErrorMsg(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Game.Brivotra.PhoneTools obj = (Game.Brivotra.PhoneTools)LuaInterface.ToLua.CheckObject(L, 1, typeof(Game.Brivotra.PhoneTools));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.OnShowErrorMsg(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			// ToObject is used instead of CheckObject, so nil on either side is accepted and
			// becomes null rather than raising an error.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// The cast throws when a side is a non-null value that is not a UnityEngine.Object,
			// and the catch turns that into a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Unity's overloaded == is used, so an object that has been destroyed compares equal
			// to null, not only a real null reference.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Lua_ToString(System.IntPtr L)
	{
		// This adapter has no try/catch, and a nil argument yields null, so the else branch pushes
		// nil.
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
	static int get_Instance(System.IntPtr L)
	{
		try
		{
			// No stack arguments are read because the value is static. Whatever
			// PhoneTools.Instance holds at that moment is pushed as the single result.
			LuaInterface.ToLua.Push(L, Game.Brivotra.PhoneTools.Instance);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
