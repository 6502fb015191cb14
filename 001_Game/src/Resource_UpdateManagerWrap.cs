/// <summary>
/// Exposes Resource.UpdateManager to Lua. Register records each Lua-visible name against a static
/// callback. Every callback reads its arguments off the Lua stack, converts them to C# types, calls
/// the matching UpdateManager member and pushes any result back. Instance methods expect the
/// UpdateManager itself at stack index 1, so Lua calls them with colon syntax; the LZMA, file and
/// property callbacks take no receiver. Callback parameters accept either a Lua function, wrapped
/// into the needed delegate type, or an existing C# delegate. Every callback except the tostring
/// handler turns C# exceptions into Lua errors.
/// </summary>
public class Resource_UpdateManagerWrap 
{
	/// <summary>
	/// Must run before any Lua script touches the type. BeginClass and EndClass bracket the
	/// registrations, and every RegFunction or RegVar between them lands in the class table being
	/// built.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// Passing MonoBehaviour as the base type links this class table to the base type's table,
		// so inherited members resolve through it when Lua indexes an UpdateManager.
		L.BeginClass(typeof(Resource.UpdateManager), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("OnStart", new LuaInterface.LuaCSFunction(OnStart));
		L.RegFunction("RequestHttpGameData", new LuaInterface.LuaCSFunction(RequestHttpGameData));
		L.RegFunction("LoadOrDownload", new LuaInterface.LuaCSFunction(LoadOrDownload));
		L.RegFunction("StartLoadOrDownload", new LuaInterface.LuaCSFunction(StartLoadOrDownload));
		L.RegFunction("Download", new LuaInterface.LuaCSFunction(Download));
		L.RegFunction("NetDownloadAssetbundle", new LuaInterface.LuaCSFunction(NetDownloadAssetbundle));
		L.RegFunction("HttpGet", new LuaInterface.LuaCSFunction(HttpGet));
		L.RegFunction("HttpPost", new LuaInterface.LuaCSFunction(HttpPost));
		L.RegFunction("LZMACompressFile", new LuaInterface.LuaCSFunction(LZMACompressFile));
		L.RegFunction("LZMADecompressFile", new LuaInterface.LuaCSFunction(LZMADecompressFile));
		L.RegFunction("LZMADecompressBytes", new LuaInterface.LuaCSFunction(LZMADecompressBytes));
		L.RegFunction("CreateFile", new LuaInterface.LuaCSFunction(CreateFile));
		L.RegFunction("DeleteAllFile", new LuaInterface.LuaCSFunction(DeleteAllFile));
		L.RegFunction("GetCurrentVersion", new LuaInterface.LuaCSFunction(GetCurrentVersion));
		L.RegFunction("GetServerVersion", new LuaInterface.LuaCSFunction(GetServerVersion));
		L.RegFunction("GetSteamVersion", new LuaInterface.LuaCSFunction(GetSteamVersion));
		L.RegFunction("LoadStreamAssetTexture", new LuaInterface.LuaCSFunction(LoadStreamAssetTexture));
		L.RegFunction("isPad", new LuaInterface.LuaCSFunction(isPad));
		// __eq and __tostring are Lua metamethods, so == between two wrapped objects and
		// tostring() on one route into op_Equality and Lua_ToString instead of Lua's default
		// identity comparison and address text.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(Lua_ToString));
		// A null setter leaves the name read-only from Lua. versionFileName, assetListFileName and
		// Instance are registered this way; every other variable gets both a getter and a setter.
		L.RegVar("versionFileName", new LuaInterface.LuaCSFunction(get_versionFileName), null);
		L.RegVar("assetListFileName", new LuaInterface.LuaCSFunction(get_assetListFileName), null);
		L.RegVar("dicVersionType", new LuaInterface.LuaCSFunction(get_dicVersionType), new LuaInterface.LuaCSFunction(set_dicVersionType));
		L.RegVar("islocalPackage", new LuaInterface.LuaCSFunction(get_islocalPackage), new LuaInterface.LuaCSFunction(set_islocalPackage));
		L.RegVar("isFirstEnterGame", new LuaInterface.LuaCSFunction(get_isFirstEnterGame), new LuaInterface.LuaCSFunction(set_isFirstEnterGame));
		L.RegVar("isUpdate", new LuaInterface.LuaCSFunction(get_isUpdate), new LuaInterface.LuaCSFunction(set_isUpdate));
		L.RegVar("isUseSDK", new LuaInterface.LuaCSFunction(get_isUseSDK), new LuaInterface.LuaCSFunction(set_isUseSDK));
		L.RegVar("buildTime", new LuaInterface.LuaCSFunction(get_buildTime), new LuaInterface.LuaCSFunction(set_buildTime));
		L.RegVar("networkType", new LuaInterface.LuaCSFunction(get_networkType), new LuaInterface.LuaCSFunction(set_networkType));
		L.RegVar("versionType", new LuaInterface.LuaCSFunction(get_versionType), new LuaInterface.LuaCSFunction(set_versionType));
		L.RegVar("jsonData", new LuaInterface.LuaCSFunction(get_jsonData), new LuaInterface.LuaCSFunction(set_jsonData));
		L.RegVar("initJsonString", new LuaInterface.LuaCSFunction(get_initJsonString), new LuaInterface.LuaCSFunction(set_initJsonString));
		L.RegVar("Instance", new LuaInterface.LuaCSFunction(get_Instance), null);
		// Closes the class table opened by BeginClass; registrations after this call would not
		// belong to UpdateManager.
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the static method as callable from native Lua code, which ahead-of-time
	/// compiled platforms need in order to pass out a function pointer; every callback in this
	/// class carries it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnStart(System.IntPtr L)
	{
		try
		{
			// Two slots are required: the UpdateManager at index 1 and the finish callback at
			// index 2, so manager:OnStart(fn) passes exactly 2. Any other count raises a Lua error
			// before anything runs.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// CheckObject raises a Lua error if index 1 is not an UpdateManager, so a call made
			// with dot syntax and no receiver fails here.
			Resource.UpdateManager obj = (Resource.UpdateManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(Resource.UpdateManager));
			Resource.UpdateFinishCallback arg0 = null;
			LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

			// A Lua function is wrapped by DelegateFactory into an UpdateFinishCallback that calls
			// back into Lua. Anything else must already be a C# object of that delegate type, or
			// CheckObject raises an error.
			if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (Resource.UpdateFinishCallback)LuaInterface.ToLua.CheckObject(L, 2, typeof(Resource.UpdateFinishCallback));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(Resource.UpdateFinishCallback), func) as Resource.UpdateFinishCallback;
			}

			obj.OnStart(arg0);
			// Returning 0 tells Lua that no values were pushed, matching OnStart's lack of a
			// return value.
			return 0;
		}
		catch(System.Exception e)
		{
			// The exception becomes a Lua error here instead of unwinding through the native Lua
			// frames that called in.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RequestHttpGameData(System.IntPtr L)
	{
		try
		{
			// Same shape as OnStart: the receiver at index 1 and a completion callback at index 2,
			// given either as a Lua function or as a System.Action.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Resource.UpdateManager obj = (Resource.UpdateManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(Resource.UpdateManager));
			System.Action arg0 = null;
			LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (System.Action)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Action));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(System.Action), func) as System.Action;
			}

			obj.RequestHttpGameData(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LoadOrDownload(System.IntPtr L)
	{
		try
		{
			// Five slots: the receiver, an AssetBundleFileInfo, a callback that receives that info
			// type, and two booleans at indices 4 and 5.
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			Resource.UpdateManager obj = (Resource.UpdateManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(Resource.UpdateManager));
			Resource.AssetBundleFileInfo arg0 = (Resource.AssetBundleFileInfo)LuaInterface.ToLua.CheckObject(L, 2, typeof(Resource.AssetBundleFileInfo));
			System.Action<Resource.AssetBundleFileInfo> arg1 = null;
			LuaInterface.LuaTypes funcType3 = LuaInterface.LuaDLL.lua_type(L, 3);

			if (funcType3 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				arg1 = (System.Action<Resource.AssetBundleFileInfo>)LuaInterface.ToLua.CheckObject(L, 3, typeof(System.Action<Resource.AssetBundleFileInfo>));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 3);
				arg1 = DelegateFactory.CreateDelegate(typeof(System.Action<Resource.AssetBundleFileInfo>), func) as System.Action<Resource.AssetBundleFileInfo>;
			}

			// luaL_checkboolean requires actual Lua booleans at these slots. The flags are passed
			// on by position, so their order must match the C# signature.
			bool arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
			bool arg3 = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
			// The result is void, so completion can only be seen through the callback read from
			// index 3.
			obj.LoadOrDownload(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int StartLoadOrDownload(System.IntPtr L)
	{
		try
		{
			// Takes the same five arguments as LoadOrDownload, but the C# method returns an
			// IEnumerator, which goes back to Lua.
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			Resource.UpdateManager obj = (Resource.UpdateManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(Resource.UpdateManager));
			Resource.AssetBundleFileInfo arg0 = (Resource.AssetBundleFileInfo)LuaInterface.ToLua.CheckObject(L, 2, typeof(Resource.AssetBundleFileInfo));
			System.Action<Resource.AssetBundleFileInfo> arg1 = null;
			LuaInterface.LuaTypes funcType3 = LuaInterface.LuaDLL.lua_type(L, 3);

			if (funcType3 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				arg1 = (System.Action<Resource.AssetBundleFileInfo>)LuaInterface.ToLua.CheckObject(L, 3, typeof(System.Action<Resource.AssetBundleFileInfo>));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 3);
				arg1 = DelegateFactory.CreateDelegate(typeof(System.Action<Resource.AssetBundleFileInfo>), func) as System.Action<Resource.AssetBundleFileInfo>;
			}

			bool arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
			bool arg3 = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
			System.Collections.IEnumerator o = obj.StartLoadOrDownload(arg0, arg1, arg2, arg3);
			// The enumerator is pushed as one result. This callback neither starts it nor steps
			// it, so whatever drives it must be arranged by the Lua caller.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Download(System.IntPtr L)
	{
		try
		{
			// Seven slots. For example, manager:Download(path, info, cb, true, false, true) puts
			// the receiver at 1, the string at 2, the info at 3, the callback at 4 and the three
			// flags at 5 to 7.
			LuaInterface.ToLua.CheckArgsCount(L, 7);
			Resource.UpdateManager obj = (Resource.UpdateManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(Resource.UpdateManager));
			// CheckString raises a Lua error unless index 2 can be read as a string.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			Resource.AssetBundleFileInfo arg1 = (Resource.AssetBundleFileInfo)LuaInterface.ToLua.CheckObject(L, 3, typeof(Resource.AssetBundleFileInfo));
			System.Action<Resource.AssetBundleFileInfo> arg2 = null;
			LuaInterface.LuaTypes funcType4 = LuaInterface.LuaDLL.lua_type(L, 4);

			if (funcType4 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				arg2 = (System.Action<Resource.AssetBundleFileInfo>)LuaInterface.ToLua.CheckObject(L, 4, typeof(System.Action<Resource.AssetBundleFileInfo>));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 4);
				arg2 = DelegateFactory.CreateDelegate(typeof(System.Action<Resource.AssetBundleFileInfo>), func) as System.Action<Resource.AssetBundleFileInfo>;
			}

			bool arg3 = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
			bool arg4 = LuaInterface.LuaDLL.luaL_checkboolean(L, 6);
			bool arg5 = LuaInterface.LuaDLL.luaL_checkboolean(L, 7);
			// The three booleans go to Download in stack order, and the returned IEnumerator is
			// passed back unstarted, as in StartLoadOrDownload.
			System.Collections.IEnumerator o = obj.Download(arg0, arg1, arg2, arg3, arg4, arg5);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int NetDownloadAssetbundle(System.IntPtr L)
	{
		try
		{
			// Eight slots: the same seven as Download, followed by an UpdateStateMVo object at
			// index 8.
			LuaInterface.ToLua.CheckArgsCount(L, 8);
			Resource.UpdateManager obj = (Resource.UpdateManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(Resource.UpdateManager));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			Resource.AssetBundleFileInfo arg1 = (Resource.AssetBundleFileInfo)LuaInterface.ToLua.CheckObject(L, 3, typeof(Resource.AssetBundleFileInfo));
			System.Action<Resource.AssetBundleFileInfo> arg2 = null;
			LuaInterface.LuaTypes funcType4 = LuaInterface.LuaDLL.lua_type(L, 4);

			if (funcType4 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				arg2 = (System.Action<Resource.AssetBundleFileInfo>)LuaInterface.ToLua.CheckObject(L, 4, typeof(System.Action<Resource.AssetBundleFileInfo>));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 4);
				arg2 = DelegateFactory.CreateDelegate(typeof(System.Action<Resource.AssetBundleFileInfo>), func) as System.Action<Resource.AssetBundleFileInfo>;
			}

			bool arg3 = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
			bool arg4 = LuaInterface.LuaDLL.luaL_checkboolean(L, 6);
			bool arg5 = LuaInterface.LuaDLL.luaL_checkboolean(L, 7);
			// The state object must already be a C# UpdateStateMVo; CheckObject rejects any other
			// value at index 8.
			Resource.UpdateStateMVo arg6 = (Resource.UpdateStateMVo)LuaInterface.ToLua.CheckObject(L, 8, typeof(Resource.UpdateStateMVo));
			System.Collections.IEnumerator o = obj.NetDownloadAssetbundle(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int HttpGet(System.IntPtr L)
	{
		try
		{
			// Three slots: the receiver, a URL-like string at index 2, and a callback taking a
			// string at index 3.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			Resource.UpdateManager obj = (Resource.UpdateManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(Resource.UpdateManager));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			System.Action<string> arg1 = null;
			LuaInterface.LuaTypes funcType3 = LuaInterface.LuaDLL.lua_type(L, 3);

			if (funcType3 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				arg1 = (System.Action<string>)LuaInterface.ToLua.CheckObject(L, 3, typeof(System.Action<string>));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 3);
				arg1 = DelegateFactory.CreateDelegate(typeof(System.Action<string>), func) as System.Action<string>;
			}

			// The text-taking callback is handed to HttpGet, and the returned enumerator is pushed
			// unstarted for the Lua side to run.
			System.Collections.IEnumerator o = obj.HttpGet(arg0, arg1);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int HttpPost(System.IntPtr L)
	{
		try
		{
			// Four slots: the receiver, a string, a UnityEngine.WWWForm, and a string callback at
			// index 4.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			Resource.UpdateManager obj = (Resource.UpdateManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(Resource.UpdateManager));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// The form must be an existing C# WWWForm object; CheckObject rejects any other value
			// here.
			UnityEngine.WWWForm arg1 = (UnityEngine.WWWForm)LuaInterface.ToLua.CheckObject(L, 3, typeof(UnityEngine.WWWForm));
			System.Action<string> arg2 = null;
			LuaInterface.LuaTypes funcType4 = LuaInterface.LuaDLL.lua_type(L, 4);

			if (funcType4 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				arg2 = (System.Action<string>)LuaInterface.ToLua.CheckObject(L, 4, typeof(System.Action<string>));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 4);
				arg2 = DelegateFactory.CreateDelegate(typeof(System.Action<string>), func) as System.Action<string>;
			}

			System.Collections.IEnumerator o = obj.HttpPost(arg0, arg1, arg2);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LZMACompressFile(System.IntPtr L)
	{
		try
		{
			// LZMACompressFile is static, so there is no receiver and the arguments start at index
			// 1. UpdateManager.LZMACompressFile(a, b) passes 2 values, while colon syntax would
			// add a third and fail the count.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			Resource.UpdateManager.LZMACompressFile(arg0, arg1);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LZMADecompressFile(System.IntPtr L)
	{
		try
		{
			// Static like LZMACompressFile: two strings at indices 1 and 2, passed in the same
			// order, with nothing returned.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			Resource.UpdateManager.LZMADecompressFile(arg0, arg1);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LZMADecompressBytes(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckByteBuffer reads index 1 into a byte[], and the decompressed array is pushed
			// back as the single result.
			byte[] arg0 = LuaInterface.ToLua.CheckByteBuffer(L, 1);
			byte[] o = Resource.UpdateManager.LZMADecompressBytes(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CreateFile(System.IntPtr L)
	{
		try
		{
			// Static: a string at index 1 and a byte buffer at index 2, forwarded in that order
			// with no result.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			byte[] arg1 = LuaInterface.ToLua.CheckByteBuffer(L, 2);
			Resource.UpdateManager.CreateFile(arg0, arg1);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DeleteAllFile(System.IntPtr L)
	{
		try
		{
			// Static: takes exactly one string and returns nothing to Lua.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			Resource.UpdateManager.DeleteAllFile(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetCurrentVersion(System.IntPtr L)
	{
		try
		{
			// A count of 1 means only the receiver; GetCurrentVersion takes no other arguments.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Resource.UpdateManager obj = (Resource.UpdateManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(Resource.UpdateManager));
			string o = obj.GetCurrentVersion();
			// The version arrives in Lua as a plain string.
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetServerVersion(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Resource.UpdateManager obj = (Resource.UpdateManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(Resource.UpdateManager));
			Resource.VersionInfo o = obj.GetServerVersion();
			// The VersionInfo is pushed as a wrapped C# object rather than converted into a Lua
			// table.
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetSteamVersion(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Resource.UpdateManager obj = (Resource.UpdateManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(Resource.UpdateManager));
			// Handled the same way as GetServerVersion: one receiver in, one wrapped VersionInfo
			// out.
			Resource.VersionInfo o = obj.GetSteamVersion();
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LoadStreamAssetTexture(System.IntPtr L)
	{
		try
		{
			// Three slots: the receiver, a string at index 2, and a callback taking a
			// UnityEngine.Texture at index 3.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			Resource.UpdateManager obj = (Resource.UpdateManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(Resource.UpdateManager));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			System.Action<UnityEngine.Texture> arg1 = null;
			LuaInterface.LuaTypes funcType3 = LuaInterface.LuaDLL.lua_type(L, 3);

			if (funcType3 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				arg1 = (System.Action<UnityEngine.Texture>)LuaInterface.ToLua.CheckObject(L, 3, typeof(System.Action<UnityEngine.Texture>));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 3);
				arg1 = DelegateFactory.CreateDelegate(typeof(System.Action<UnityEngine.Texture>), func) as System.Action<UnityEngine.Texture>;
			}

			obj.LoadStreamAssetTexture(arg0, arg1);
			// Nothing is pushed, so the texture reaches Lua only through the callback.
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int isPad(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Resource.UpdateManager obj = (Resource.UpdateManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(Resource.UpdateManager));
			bool o = obj.isPad();
			// The result goes back as a Lua boolean, one value.
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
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
			// ToObject, unlike CheckObject, does no type check, so either side may be nil. The
			// casts then throw InvalidCastException for an operand that is not a
			// UnityEngine.Object, and the catch reports it as a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// This uses UnityEngine.Object's == operator, so a destroyed object compares equal to
			// nil here, not just by reference.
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
		object obj = LuaInterface.ToLua.ToObject(L, 1);
		
		// When index 1 resolves to null, nil is pushed instead of a string.
		if (obj != null)
		{
			LuaInterface.LuaDLL.lua_pushstring(L, obj.ToString());
		}
		else
		{
			LuaInterface.LuaDLL.lua_pushnil(L);
		}
		
		// Exactly one value is pushed on both branches.
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_versionFileName(System.IntPtr L)
	{
		try
		{
			// Static-field getters ignore the stack and read straight from UpdateManager, so the
			// result is the same whichever table or instance Lua indexes.
			LuaInterface.LuaDLL.lua_pushstring(L, Resource.UpdateManager.versionFileName);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_assetListFileName(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, Resource.UpdateManager.assetListFileName);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_dicVersionType(System.IntPtr L)
	{
		try
		{
			// The dictionary is pushed as a wrapped C# object, not converted to a Lua table.
			LuaInterface.ToLua.PushObject(L, Resource.UpdateManager.dicVersionType);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_islocalPackage(System.IntPtr L)
	{
		try
		{
			// Boolean static fields go back as Lua booleans, as do the three getters that follow.
			LuaInterface.LuaDLL.lua_pushboolean(L, Resource.UpdateManager.islocalPackage);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_isFirstEnterGame(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, Resource.UpdateManager.isFirstEnterGame);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_isUpdate(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, Resource.UpdateManager.isUpdate);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_isUseSDK(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, Resource.UpdateManager.isUseSDK);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_buildTime(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, Resource.UpdateManager.buildTime);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_networkType(System.IntPtr L)
	{
		try
		{
			// The enum value goes through ToLua.Push, so Lua receives the value as ToLua
			// represents that enum type.
			LuaInterface.ToLua.Push(L, Resource.UpdateManager.networkType);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_versionType(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, Resource.UpdateManager.versionType);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_jsonData(System.IntPtr L)
	{
		try
		{
			// JsonData is pushed as a wrapped C# object; Lua does not receive a converted table.
			LuaInterface.ToLua.PushObject(L, Resource.UpdateManager.jsonData);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_initJsonString(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, Resource.UpdateManager.initJsonString);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Instance(System.IntPtr L)
	{
		try
		{
			// Instance is read-only from Lua because Register gives it no setter.
			LuaInterface.ToLua.Push(L, Resource.UpdateManager.Instance);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_dicVersionType(System.IntPtr L)
	{
		try
		{
			// Setters take the new value from index 2 because the assignment hook puts the indexed
			// table or object at index 1. The value must already be a C# Dictionary<string,
			// VersionType> object.
			System.Collections.Generic.Dictionary<string,Resource.VersionType> arg0 = (System.Collections.Generic.Dictionary<string,Resource.VersionType>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<string,Resource.VersionType>));
			// This replaces the static field itself, so every later reader in C# or Lua sees the
			// new dictionary.
			Resource.UpdateManager.dicVersionType = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_islocalPackage(System.IntPtr L)
	{
		try
		{
			// Only a Lua boolean is accepted at index 2; the three setters that follow apply the
			// same check.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			Resource.UpdateManager.islocalPackage = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_isFirstEnterGame(System.IntPtr L)
	{
		try
		{
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			Resource.UpdateManager.isFirstEnterGame = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_isUpdate(System.IntPtr L)
	{
		try
		{
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			Resource.UpdateManager.isUpdate = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_isUseSDK(System.IntPtr L)
	{
		try
		{
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			Resource.UpdateManager.isUseSDK = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_buildTime(System.IntPtr L)
	{
		try
		{
			// The value at index 2 must be readable as a string before it replaces buildTime.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			Resource.UpdateManager.buildTime = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_networkType(System.IntPtr L)
	{
		try
		{
			// CheckObject with the enum type raises a Lua error when index 2 cannot be read as a
			// NetworkType.
			Resource.NetworkType arg0 = (Resource.NetworkType)LuaInterface.ToLua.CheckObject(L, 2, typeof(Resource.NetworkType));
			Resource.UpdateManager.networkType = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_versionType(System.IntPtr L)
	{
		try
		{
			// Same rule as the network setter, for VersionType.
			Resource.VersionType arg0 = (Resource.VersionType)LuaInterface.ToLua.CheckObject(L, 2, typeof(Resource.VersionType));
			Resource.UpdateManager.versionType = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_jsonData(System.IntPtr L)
	{
		try
		{
			// The new value must be a C# LitJson.JsonData object; it replaces the static field for
			// all readers.
			LitJson.JsonData arg0 = (LitJson.JsonData)LuaInterface.ToLua.CheckObject(L, 2, typeof(LitJson.JsonData));
			Resource.UpdateManager.jsonData = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_initJsonString(System.IntPtr L)
	{
		try
		{
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// Overwrites the stored string; the getter returns this new value from then on.
			Resource.UpdateManager.initJsonString = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
