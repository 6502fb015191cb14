/// <summary>
/// Exposes the C# class NxData to Lua through the ToLua binding layer. Register builds the Lua
/// class table and maps each Lua-visible name to one of the static callbacks below. Each callback
/// reads its arguments from the Lua stack at index 1 and up, calls the matching NxData member, and
/// returns how many values it pushed back. Methods with overloads count the stack with lua_gettop
/// and test argument types in order; the first matching branch wins. C# exceptions are caught in
/// every callback except Lua_ToString and turned into Lua errors through toluaL_exception, so none
/// escapes into the native Lua runtime.
/// </summary>
public class Game_Brivotra_NxDataWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// NxEvent is named as the base type of the Lua class, and no outer type is given. Every
		// RegFunction and RegVar call that follows must come before EndClass so that it lands in
		// this class table.
		L.BeginClass(typeof(Game.Brivotra.NxData), typeof(Game.Brivotra.NxEvent), null);
		L.RegFunction("Commit", new LuaInterface.LuaCSFunction(Game_Brivotra_NxDataWrap.Commit));
		L.RegFunction("get_Item", new LuaInterface.LuaCSFunction(Game_Brivotra_NxDataWrap.get_Item));
		L.RegFunction("set_Item", new LuaInterface.LuaCSFunction(Game_Brivotra_NxDataWrap.set_Item));
		L.RegFunction("Set", new LuaInterface.LuaCSFunction(Game_Brivotra_NxDataWrap.Set));
		L.RegFunction("SetInt", new LuaInterface.LuaCSFunction(Game_Brivotra_NxDataWrap.SetInt));
		L.RegFunction("SetFloat", new LuaInterface.LuaCSFunction(Game_Brivotra_NxDataWrap.SetFloat));
		L.RegFunction("SetLong", new LuaInterface.LuaCSFunction(Game_Brivotra_NxDataWrap.SetLong));
		L.RegFunction("Get", new LuaInterface.LuaCSFunction(Game_Brivotra_NxDataWrap.Get));
		L.RegFunction("GetLong", new LuaInterface.LuaCSFunction(Game_Brivotra_NxDataWrap.GetLong));
		L.RegFunction("IsEmpty", new LuaInterface.LuaCSFunction(Game_Brivotra_NxDataWrap.IsEmpty));
		L.RegFunction("Clear", new LuaInterface.LuaCSFunction(Game_Brivotra_NxDataWrap.Clear));
		L.RegFunction("AddEvent", new LuaInterface.LuaCSFunction(Game_Brivotra_NxDataWrap.AddEvent));
		L.RegFunction("RemoveEvent", new LuaInterface.LuaCSFunction(Game_Brivotra_NxDataWrap.RemoveEvent));
		L.RegFunction("RemoveEvents", new LuaInterface.LuaCSFunction(Game_Brivotra_NxDataWrap.RemoveEvents));
		L.RegFunction("DispatchEvent", new LuaInterface.LuaCSFunction(Game_Brivotra_NxDataWrap.DispatchEvent));
		L.RegFunction("GetEnumerator", new LuaInterface.LuaCSFunction(Game_Brivotra_NxDataWrap.GetEnumerator));
		L.RegFunction("Face", new LuaInterface.LuaCSFunction(Game_Brivotra_NxDataWrap.Face));
		L.RegFunction("List", new LuaInterface.LuaCSFunction(Game_Brivotra_NxDataWrap.List));
		L.RegFunction("Table", new LuaInterface.LuaCSFunction(Game_Brivotra_NxDataWrap.Table));
		// Lua builds instances by calling New, which is routed to the constructor wrapper below.
		L.RegFunction("New", new LuaInterface.LuaCSFunction(Game_Brivotra_NxDataWrap._CreateGame_Brivotra_NxData));
		// The setter is null, so "this" can only be read. Reading it returns an object whose
		// indexing goes through _get_this and _set_this.
		L.RegVar("this", new LuaInterface.LuaCSFunction(Game_Brivotra_NxDataWrap._this), null);
		// Sets the __tostring metamethod, so Lua's tostring on an instance calls the C# ToString.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(Game_Brivotra_NxDataWrap.Lua_ToString));
		L.RegVar("name", new LuaInterface.LuaCSFunction(Game_Brivotra_NxDataWrap.get_name), new LuaInterface.LuaCSFunction(Game_Brivotra_NxDataWrap.set_name));
		// Count, Keys and Values pass null as their setter, so Lua can read them but not assign
		// them.
		L.RegVar("Count", new LuaInterface.LuaCSFunction(Game_Brivotra_NxDataWrap.get_Count), null);
		L.RegVar("Keys", new LuaInterface.LuaCSFunction(Game_Brivotra_NxDataWrap.get_Keys), null);
		L.RegVar("Values", new LuaInterface.LuaCSFunction(Game_Brivotra_NxDataWrap.get_Values), null);
		// Lets Lua turn a plain Lua function into an NxDataOnData delegate ahead of time.
		L.RegFunction("NxDataOnData", new LuaInterface.LuaCSFunction(Game_Brivotra_NxDataWrap.Game_Brivotra_NxData_NxDataOnData));
		L.EndClass();
	}

	[global::LuaInterface.MonoPInvokeCallbackAttribute(typeof(global::LuaInterface.LuaCSFunction))]
	private static int _CreateGame_Brivotra_NxData(global::System.IntPtr L)
	{
		int result;
		try
		{
			// The constructor overload is picked by argument count. Zero arguments gives an
			// unnamed instance, and one string argument gives a named one.
			int num = global::LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 0)
			{
				Game.Brivotra.NxData nxData = new Game.Brivotra.NxData();
				global::LuaInterface.ToLua.PushObject(L, nxData);
				result = 1;
			}
			else if (num == 1 && global::LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(string)))
			{
				string name = global::LuaInterface.ToLua.CheckString(L, 1);
				Game.Brivotra.NxData nxData2 = new Game.Brivotra.NxData(name);
				global::LuaInterface.ToLua.PushObject(L, nxData2);
				result = 1;
			}
			else
			{
				// Any other count or type raises a Lua error with this message. The value it
				// returns is passed back as the callback result.
				result = global::LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Game.Brivotra.NxData.New");
			}
		}
		catch (global::System.Exception e)
		{
			// Wraps any exception from the constructor as a Lua error, so it is not thrown across
			// the native boundary.
			result = global::LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[global::LuaInterface.MonoPInvokeCallbackAttribute(typeof(global::LuaInterface.LuaCSFunction))]
	private static int _get_this(global::System.IntPtr L)
	{
		int result;
		try
		{
			// Exactly two stack slots are needed here: the object and the key. Any other count
			// raises an error before the indexer runs.
			global::LuaInterface.ToLua.CheckArgsCount(L, 2);
			Game.Brivotra.NxData nxData = (Game.Brivotra.NxData)global::LuaInterface.ToLua.CheckObject(L, 1, typeof(Game.Brivotra.NxData));
			string key = global::LuaInterface.ToLua.CheckString(L, 2);
			// Does the same indexer read as get_Item. It is reached when Lua indexes the object
			// returned by the "this" property.
			object v = nxData[key];
			global::LuaInterface.ToLua.Push(L, v);
			result = 1;
		}
		catch (global::System.Exception e)
		{
			result = global::LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[global::LuaInterface.MonoPInvokeCallbackAttribute(typeof(global::LuaInterface.LuaCSFunction))]
	private static int _set_this(global::System.IntPtr L)
	{
		int result;
		try
		{
			// Takes three slots: object, key and value. It returns 0 because an assignment gives
			// Lua nothing back.
			global::LuaInterface.ToLua.CheckArgsCount(L, 3);
			Game.Brivotra.NxData nxData = (Game.Brivotra.NxData)global::LuaInterface.ToLua.CheckObject(L, 1, typeof(Game.Brivotra.NxData));
			string key = global::LuaInterface.ToLua.CheckString(L, 2);
			// ToVarObject accepts any Lua value, so the indexer gets whatever C# object ToLua maps
			// it to.
			object value = global::LuaInterface.ToLua.ToVarObject(L, 3);
			nxData[key] = value;
			result = 0;
		}
		catch (global::System.Exception e)
		{
			result = global::LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[global::LuaInterface.MonoPInvokeCallbackAttribute(typeof(global::LuaInterface.LuaCSFunction))]
	private static int _this(global::System.IntPtr L)
	{
		int result;
		try
		{
			// Copies the object at index 1 to the top of the stack so tolua_bindthis has a value
			// to attach the getter and setter to. That value is the single result returned.
			global::LuaInterface.LuaDLL.lua_pushvalue(L, 1);
			// Attaches the string-key get and set callbacks, so reading or writing a key on the
			// result goes through the NxData indexer.
			global::LuaInterface.LuaDLL.tolua_bindthis(L, new global::LuaInterface.LuaCSFunction(Game_Brivotra_NxDataWrap._get_this), new global::LuaInterface.LuaCSFunction(Game_Brivotra_NxDataWrap._set_this));
			result = 1;
		}
		catch (global::System.Exception e)
		{
			result = global::LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[global::LuaInterface.MonoPInvokeCallbackAttribute(typeof(global::LuaInterface.LuaCSFunction))]
	private static int Commit(global::System.IntPtr L)
	{
		int result;
		try
		{
			// Commit takes the object plus one payload of any Lua type, and the bool result is
			// pushed as a Lua boolean.
			global::LuaInterface.ToLua.CheckArgsCount(L, 2);
			Game.Brivotra.NxData nxData = (Game.Brivotra.NxData)global::LuaInterface.ToLua.CheckObject(L, 1, typeof(Game.Brivotra.NxData));
			object o = global::LuaInterface.ToLua.ToVarObject(L, 2);
			bool o2 = nxData.Commit(o);
			global::LuaInterface.LuaDLL.lua_pushboolean(L, o2);
			result = 1;
		}
		catch (global::System.Exception e)
		{
			result = global::LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[global::LuaInterface.MonoPInvokeCallbackAttribute(typeof(global::LuaInterface.LuaCSFunction))]
	private static int get_Item(global::System.IntPtr L)
	{
		int result;
		try
		{
			// Lua's get_Item needs exactly one string key. A non-string key raises an error from
			// CheckString before the indexer runs.
			global::LuaInterface.ToLua.CheckArgsCount(L, 2);
			Game.Brivotra.NxData nxData = (Game.Brivotra.NxData)global::LuaInterface.ToLua.CheckObject(L, 1, typeof(Game.Brivotra.NxData));
			string key = global::LuaInterface.ToLua.CheckString(L, 2);
			// Whatever the indexer returns, including null, is pushed through the generic Push,
			// which picks the Lua form by runtime type.
			object v = nxData[key];
			global::LuaInterface.ToLua.Push(L, v);
			result = 1;
		}
		catch (global::System.Exception e)
		{
			result = global::LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[global::LuaInterface.MonoPInvokeCallbackAttribute(typeof(global::LuaInterface.LuaCSFunction))]
	private static int set_Item(global::System.IntPtr L)
	{
		int result;
		try
		{
			// Lua's set_Item needs the object, a string key and a value of any type, and it
			// returns nothing to Lua.
			global::LuaInterface.ToLua.CheckArgsCount(L, 3);
			Game.Brivotra.NxData nxData = (Game.Brivotra.NxData)global::LuaInterface.ToLua.CheckObject(L, 1, typeof(Game.Brivotra.NxData));
			string key = global::LuaInterface.ToLua.CheckString(L, 2);
			object value = global::LuaInterface.ToLua.ToVarObject(L, 3);
			nxData[key] = value;
			result = 0;
		}
		catch (global::System.Exception e)
		{
			result = global::LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[global::LuaInterface.MonoPInvokeCallbackAttribute(typeof(global::LuaInterface.LuaCSFunction))]
	private static int Set(global::System.IntPtr L)
	{
		int result;
		try
		{
			// Set routes to the NxData.Set method, not the indexer, although it unpacks the same
			// three arguments the same way.
			global::LuaInterface.ToLua.CheckArgsCount(L, 3);
			Game.Brivotra.NxData nxData = (Game.Brivotra.NxData)global::LuaInterface.ToLua.CheckObject(L, 1, typeof(Game.Brivotra.NxData));
			string key = global::LuaInterface.ToLua.CheckString(L, 2);
			object value = global::LuaInterface.ToLua.ToVarObject(L, 3);
			nxData.Set(key, value);
			result = 0;
		}
		catch (global::System.Exception e)
		{
			result = global::LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[global::LuaInterface.MonoPInvokeCallbackAttribute(typeof(global::LuaInterface.LuaCSFunction))]
	private static int SetInt(global::System.IntPtr L)
	{
		int result;
		try
		{
			global::LuaInterface.ToLua.CheckArgsCount(L, 3);
			Game.Brivotra.NxData nxData = (Game.Brivotra.NxData)global::LuaInterface.ToLua.CheckObject(L, 1, typeof(Game.Brivotra.NxData));
			string key = global::LuaInterface.ToLua.CheckString(L, 2);
			// The Lua number is cast from double to int, which truncates toward zero. For example,
			// 3.9 becomes 3 and -2.7 becomes -2.
			int num = (int)global::LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			nxData.SetInt(key, num);
			result = 0;
		}
		catch (global::System.Exception e)
		{
			result = global::LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[global::LuaInterface.MonoPInvokeCallbackAttribute(typeof(global::LuaInterface.LuaCSFunction))]
	private static int SetFloat(global::System.IntPtr L)
	{
		int result;
		try
		{
			global::LuaInterface.ToLua.CheckArgsCount(L, 3);
			Game.Brivotra.NxData nxData = (Game.Brivotra.NxData)global::LuaInterface.ToLua.CheckObject(L, 1, typeof(Game.Brivotra.NxData));
			string key = global::LuaInterface.ToLua.CheckString(L, 2);
			// The double is narrowed to float, so values with more precision than a float keeps
			// come back rounded when read again.
			float value = (float)global::LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			nxData.SetFloat(key, value);
			result = 0;
		}
		catch (global::System.Exception e)
		{
			result = global::LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[global::LuaInterface.MonoPInvokeCallbackAttribute(typeof(global::LuaInterface.LuaCSFunction))]
	private static int SetLong(global::System.IntPtr L)
	{
		int result;
		try
		{
			global::LuaInterface.ToLua.CheckArgsCount(L, 3);
			Game.Brivotra.NxData nxData = (Game.Brivotra.NxData)global::LuaInterface.ToLua.CheckObject(L, 1, typeof(Game.Brivotra.NxData));
			string key = global::LuaInterface.ToLua.CheckString(L, 2);
			// CheckLuaInteger64 reads a 64-bit integer value from slot 3 and raises an error if
			// that slot cannot be read as one.
			global::LuaInterface.LuaInteger64 value = global::LuaInterface.ToLua.CheckLuaInteger64(L, 3);
			nxData.SetLong(key, value);
			result = 0;
		}
		catch (global::System.Exception e)
		{
			result = global::LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[global::LuaInterface.MonoPInvokeCallbackAttribute(typeof(global::LuaInterface.LuaCSFunction))]
	private static int Get(global::System.IntPtr L)
	{
		int result;
		try
		{
			// There are two overloads of Get: (object, key) and (object, key, default). The
			// argument count chooses which branch to test.
			int num = global::LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 2 && global::LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Game.Brivotra.NxData), typeof(string)))
			{
				// CheckTypes has already checked the types, so the plain ToObject and ToString
				// calls are used here instead of the Check variants.
				Game.Brivotra.NxData nxData = (Game.Brivotra.NxData)global::LuaInterface.ToLua.ToObject(L, 1);
				string key = global::LuaInterface.ToLua.ToString(L, 2);
				object v = nxData.Get(key);
				global::LuaInterface.ToLua.Push(L, v);
				result = 1;
			}
			else if (num == 3 && global::LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Game.Brivotra.NxData), typeof(string), typeof(object)))
			{
				Game.Brivotra.NxData nxData2 = (Game.Brivotra.NxData)global::LuaInterface.ToLua.ToObject(L, 1);
				string key2 = global::LuaInterface.ToLua.ToString(L, 2);
				object varObject = global::LuaInterface.ToLua.ToVarObject(L, 3);
				object v2 = nxData2.Get(key2, varObject);
				global::LuaInterface.ToLua.Push(L, v2);
				result = 1;
			}
			else
			{
				// Reached when the count is neither 2 nor 3, or when slot 1 is not an NxData or
				// slot 2 is not a string.
				result = global::LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Game.Brivotra.NxData.Get");
			}
		}
		catch (global::System.Exception e)
		{
			result = global::LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[global::LuaInterface.MonoPInvokeCallbackAttribute(typeof(global::LuaInterface.LuaCSFunction))]
	private static int GetLong(global::System.IntPtr L)
	{
		int result;
		try
		{
			global::LuaInterface.ToLua.CheckArgsCount(L, 2);
			Game.Brivotra.NxData nxData = (Game.Brivotra.NxData)global::LuaInterface.ToLua.CheckObject(L, 1, typeof(Game.Brivotra.NxData));
			string key = global::LuaInterface.ToLua.CheckString(L, 2);
			// Reads the stored value as a LuaInteger64.
			global::LuaInterface.LuaInteger64 o = nxData.GetLong(key);
			// The value is cast to long and pushed with tolua_pushint64 rather than as a Lua
			// number. A number is a double, which holds integers exactly only up to 2^53.
			global::LuaInterface.LuaDLL.tolua_pushint64(L, (long)o);
			result = 1;
		}
		catch (global::System.Exception e)
		{
			result = global::LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[global::LuaInterface.MonoPInvokeCallbackAttribute(typeof(global::LuaInterface.LuaCSFunction))]
	private static int IsEmpty(global::System.IntPtr L)
	{
		int result;
		try
		{
			// Takes the object and one string key, and pushes IsEmpty's bool result.
			global::LuaInterface.ToLua.CheckArgsCount(L, 2);
			Game.Brivotra.NxData nxData = (Game.Brivotra.NxData)global::LuaInterface.ToLua.CheckObject(L, 1, typeof(Game.Brivotra.NxData));
			string key = global::LuaInterface.ToLua.CheckString(L, 2);
			bool o = nxData.IsEmpty(key);
			global::LuaInterface.LuaDLL.lua_pushboolean(L, o);
			result = 1;
		}
		catch (global::System.Exception e)
		{
			result = global::LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[global::LuaInterface.MonoPInvokeCallbackAttribute(typeof(global::LuaInterface.LuaCSFunction))]
	private static int Clear(global::System.IntPtr L)
	{
		int result;
		try
		{
			// Clear takes only the object. Any extra argument raises an error from CheckArgsCount.
			global::LuaInterface.ToLua.CheckArgsCount(L, 1);
			Game.Brivotra.NxData nxData = (Game.Brivotra.NxData)global::LuaInterface.ToLua.CheckObject(L, 1, typeof(Game.Brivotra.NxData));
			nxData.Clear();
			result = 0;
		}
		catch (global::System.Exception e)
		{
			result = global::LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[global::LuaInterface.MonoPInvokeCallbackAttribute(typeof(global::LuaInterface.LuaCSFunction))]
	private static int AddEvent(global::System.IntPtr L)
	{
		int result;
		try
		{
			// The AddEvent overload is chosen by argument count: 3 means a handler object, and 5
			// means a delegate plus a context and userdata.
			int num = global::LuaInterface.LuaDLL.lua_gettop(L);
			// The three-argument form needs slot 3 to be an NxDataHandlerData instance, which is
			// passed through unchanged.
			if (num == 3 && global::LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Game.Brivotra.NxData), typeof(string), typeof(Game.Brivotra.NxDataHandlerData)))
			{
				Game.Brivotra.NxData nxData = (Game.Brivotra.NxData)global::LuaInterface.ToLua.ToObject(L, 1);
				string eventName = global::LuaInterface.ToLua.ToString(L, 2);
				Game.Brivotra.NxDataHandlerData handler = (Game.Brivotra.NxDataHandlerData)global::LuaInterface.ToLua.ToObject(L, 3);
				nxData.AddEvent(eventName, handler);
				result = 0;
			}
			else if (num == 5 && global::LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Game.Brivotra.NxData), typeof(string), typeof(Game.Brivotra.NxData.NxDataOnData), typeof(string), typeof(object)))
			{
				Game.Brivotra.NxData nxData2 = (Game.Brivotra.NxData)global::LuaInterface.ToLua.ToObject(L, 1);
				string eventName2 = global::LuaInterface.ToLua.ToString(L, 2);
				Game.Brivotra.NxData.NxDataOnData handler2 = null;
				global::LuaInterface.LuaTypes luaTypes = global::LuaInterface.LuaDLL.lua_type(L, 3);
				// A value that is not a Lua function has already passed the type check, so it is
				// treated as an existing delegate object.
				if (luaTypes != global::LuaInterface.LuaTypes.LUA_TFUNCTION)
				{
					handler2 = (Game.Brivotra.NxData.NxDataOnData)global::LuaInterface.ToLua.ToObject(L, 3);
				}
				else
				{
					global::LuaInterface.LuaFunction func = global::LuaInterface.ToLua.ToLuaFunction(L, 3);
					// A raw Lua function is wrapped in a new NxDataOnData delegate by
					// DelegateFactory before it is registered.
					handler2 = (DelegateFactory.CreateDelegate(typeof(Game.Brivotra.NxData.NxDataOnData), func) as Game.Brivotra.NxData.NxDataOnData);
				}
				// Slot 4 is read as a string for the context. Slot 5 can be any Lua value and
				// becomes the userdata object.
				string context = global::LuaInterface.ToLua.ToString(L, 4);
				object userdata = global::LuaInterface.ToLua.ToVarObject(L, 5);
				nxData2.AddEvent(eventName2, handler2, context, userdata);
				result = 0;
			}
			else
			{
				result = global::LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Game.Brivotra.NxData.AddEvent");
			}
		}
		catch (global::System.Exception e)
		{
			result = global::LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[global::LuaInterface.MonoPInvokeCallbackAttribute(typeof(global::LuaInterface.LuaCSFunction))]
	private static int RemoveEvent(global::System.IntPtr L)
	{
		int result;
		try
		{
			// Both RemoveEvent overloads take three arguments, so only the type of slot 3 tells
			// them apart.
			int num = global::LuaInterface.LuaDLL.lua_gettop(L);
			// NxDataHandlerData is tested first. A value matching this check never reaches the
			// delegate branch.
			if (num == 3 && global::LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Game.Brivotra.NxData), typeof(string), typeof(Game.Brivotra.NxDataHandlerData)))
			{
				Game.Brivotra.NxData nxData = (Game.Brivotra.NxData)global::LuaInterface.ToLua.ToObject(L, 1);
				string eventName = global::LuaInterface.ToLua.ToString(L, 2);
				Game.Brivotra.NxDataHandlerData handler = (Game.Brivotra.NxDataHandlerData)global::LuaInterface.ToLua.ToObject(L, 3);
				nxData.RemoveEvent(eventName, handler);
				result = 0;
			}
			else if (num == 3 && global::LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Game.Brivotra.NxData), typeof(string), typeof(Game.Brivotra.NxData.NxDataOnData)))
			{
				Game.Brivotra.NxData nxData2 = (Game.Brivotra.NxData)global::LuaInterface.ToLua.ToObject(L, 1);
				string eventName2 = global::LuaInterface.ToLua.ToString(L, 2);
				Game.Brivotra.NxData.NxDataOnData handler2 = null;
				global::LuaInterface.LuaTypes luaTypes = global::LuaInterface.LuaDLL.lua_type(L, 3);
				if (luaTypes != global::LuaInterface.LuaTypes.LUA_TFUNCTION)
				{
					handler2 = (Game.Brivotra.NxData.NxDataOnData)global::LuaInterface.ToLua.ToObject(L, 3);
				}
				else
				{
					global::LuaInterface.LuaFunction func = global::LuaInterface.ToLua.ToLuaFunction(L, 3);
					handler2 = (DelegateFactory.CreateDelegate(typeof(Game.Brivotra.NxData.NxDataOnData), func) as Game.Brivotra.NxData.NxDataOnData);
				}
				nxData2.RemoveEvent(eventName2, handler2);
				result = 0;
			}
			else
			{
				// Reached when the count is not 3, or when slot 3 matches neither handler type.
				result = global::LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Game.Brivotra.NxData.RemoveEvent");
			}
		}
		catch (global::System.Exception e)
		{
			result = global::LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[global::LuaInterface.MonoPInvokeCallbackAttribute(typeof(global::LuaInterface.LuaCSFunction))]
	private static int RemoveEvents(global::System.IntPtr L)
	{
		int result;
		try
		{
			// RemoveEvents takes only the object and calls NxData.RemoveEvents with no arguments.
			global::LuaInterface.ToLua.CheckArgsCount(L, 1);
			Game.Brivotra.NxData nxData = (Game.Brivotra.NxData)global::LuaInterface.ToLua.CheckObject(L, 1, typeof(Game.Brivotra.NxData));
			nxData.RemoveEvents();
			result = 0;
		}
		catch (global::System.Exception e)
		{
			result = global::LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[global::LuaInterface.MonoPInvokeCallbackAttribute(typeof(global::LuaInterface.LuaCSFunction))]
	private static int DispatchEvent(global::System.IntPtr L)
	{
		int result;
		try
		{
			// DispatchEvent needs exactly four slots: object, event name, data and userdata. The
			// last two accept any Lua value.
			global::LuaInterface.ToLua.CheckArgsCount(L, 4);
			Game.Brivotra.NxData nxData = (Game.Brivotra.NxData)global::LuaInterface.ToLua.CheckObject(L, 1, typeof(Game.Brivotra.NxData));
			string eventName = global::LuaInterface.ToLua.CheckString(L, 2);
			object data = global::LuaInterface.ToLua.ToVarObject(L, 3);
			object userdata = global::LuaInterface.ToLua.ToVarObject(L, 4);
			// Passes the event name, data and userdata to NxData.DispatchEvent and pushes nothing
			// back.
			nxData.DispatchEvent(eventName, data, userdata);
			result = 0;
		}
		catch (global::System.Exception e)
		{
			result = global::LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[global::LuaInterface.MonoPInvokeCallbackAttribute(typeof(global::LuaInterface.LuaCSFunction))]
	private static int GetEnumerator(global::System.IntPtr L)
	{
		int result;
		try
		{
			global::LuaInterface.ToLua.CheckArgsCount(L, 1);
			Game.Brivotra.NxData nxData = (Game.Brivotra.NxData)global::LuaInterface.ToLua.CheckObject(L, 1, typeof(Game.Brivotra.NxData));
			// The IDictionaryEnumerator from GetEnumerator is cast to IEnumerator before it is
			// pushed. The cast selects the IEnumerator overload of ToLua.Push.
			global::System.Collections.IDictionaryEnumerator enumerator = nxData.GetEnumerator();
			global::LuaInterface.ToLua.Push(L, (global::System.Collections.IEnumerator)enumerator);
			result = 1;
		}
		catch (global::System.Exception e)
		{
			result = global::LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[global::LuaInterface.MonoPInvokeCallbackAttribute(typeof(global::LuaInterface.LuaCSFunction))]
	private static int Face(global::System.IntPtr L)
	{
		int result;
		try
		{
			// Face is both a getter and a setter. Two arguments read the NxData child under a key,
			// and three arguments store one.
			int num = global::LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 2 && global::LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Game.Brivotra.NxData), typeof(string)))
			{
				Game.Brivotra.NxData nxData = (Game.Brivotra.NxData)global::LuaInterface.ToLua.ToObject(L, 1);
				string key = global::LuaInterface.ToLua.ToString(L, 2);
				Game.Brivotra.NxData nxData2 = nxData.Face(key);
				// The child returned for the key is pushed as a userdata object, and the callback
				// returns 1.
				global::LuaInterface.ToLua.PushObject(L, nxData2);
				result = 1;
			}
			else if (num == 3 && global::LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Game.Brivotra.NxData), typeof(string), typeof(Game.Brivotra.NxData)))
			{
				Game.Brivotra.NxData nxData3 = (Game.Brivotra.NxData)global::LuaInterface.ToLua.ToObject(L, 1);
				string key2 = global::LuaInterface.ToLua.ToString(L, 2);
				Game.Brivotra.NxData data = (Game.Brivotra.NxData)global::LuaInterface.ToLua.ToObject(L, 3);
				// The setter form returns 0, so a Lua caller gets no value back from this branch.
				nxData3.Face(key2, data);
				result = 0;
			}
			else
			{
				result = global::LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Game.Brivotra.NxData.Face");
			}
		}
		catch (global::System.Exception e)
		{
			result = global::LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[global::LuaInterface.MonoPInvokeCallbackAttribute(typeof(global::LuaInterface.LuaCSFunction))]
	private static int List(global::System.IntPtr L)
	{
		int result;
		try
		{
			// List follows the same read/write pattern as Face, but for NxListData values.
			int num = global::LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 2 && global::LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Game.Brivotra.NxData), typeof(string)))
			{
				Game.Brivotra.NxData nxData = (Game.Brivotra.NxData)global::LuaInterface.ToLua.ToObject(L, 1);
				string key = global::LuaInterface.ToLua.ToString(L, 2);
				// Fetches the NxListData under the key and pushes it.
				Game.Brivotra.NxListData nxListData = nxData.List(key);
				global::LuaInterface.ToLua.PushObject(L, nxListData);
				result = 1;
			}
			else if (num == 3 && global::LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Game.Brivotra.NxData), typeof(string), typeof(Game.Brivotra.NxListData)))
			{
				Game.Brivotra.NxData nxData2 = (Game.Brivotra.NxData)global::LuaInterface.ToLua.ToObject(L, 1);
				string key2 = global::LuaInterface.ToLua.ToString(L, 2);
				Game.Brivotra.NxListData data = (Game.Brivotra.NxListData)global::LuaInterface.ToLua.ToObject(L, 3);
				// Stores the given NxListData under the key and returns nothing to Lua.
				nxData2.List(key2, data);
				result = 0;
			}
			else
			{
				result = global::LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Game.Brivotra.NxData.List");
			}
		}
		catch (global::System.Exception e)
		{
			result = global::LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[global::LuaInterface.MonoPInvokeCallbackAttribute(typeof(global::LuaInterface.LuaCSFunction))]
	private static int Table(global::System.IntPtr L)
	{
		int result;
		try
		{
			// Table follows the same read/write pattern for NxTableData values.
			int num = global::LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 2 && global::LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Game.Brivotra.NxData), typeof(string)))
			{
				Game.Brivotra.NxData nxData = (Game.Brivotra.NxData)global::LuaInterface.ToLua.ToObject(L, 1);
				string key = global::LuaInterface.ToLua.ToString(L, 2);
				// Fetches the NxTableData under the key and pushes it.
				Game.Brivotra.NxTableData nxTableData = nxData.Table(key);
				global::LuaInterface.ToLua.PushObject(L, nxTableData);
				result = 1;
			}
			else if (num == 3 && global::LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Game.Brivotra.NxData), typeof(string), typeof(Game.Brivotra.NxTableData)))
			{
				Game.Brivotra.NxData nxData2 = (Game.Brivotra.NxData)global::LuaInterface.ToLua.ToObject(L, 1);
				string key2 = global::LuaInterface.ToLua.ToString(L, 2);
				Game.Brivotra.NxTableData data = (Game.Brivotra.NxTableData)global::LuaInterface.ToLua.ToObject(L, 3);
				// Stores the given NxTableData under the key and returns nothing to Lua.
				nxData2.Table(key2, data);
				result = 0;
			}
			else
			{
				result = global::LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Game.Brivotra.NxData.Table");
			}
		}
		catch (global::System.Exception e)
		{
			result = global::LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[global::LuaInterface.MonoPInvokeCallbackAttribute(typeof(global::LuaInterface.LuaCSFunction))]
	private static int Lua_ToString(global::System.IntPtr L)
	{
		// This metamethod has no try block. It reads slot 1 without a type check and calls
		// ToString on whatever object is there.
		object obj = global::LuaInterface.ToLua.ToObject(L, 1);
		int result;
		if (obj != null)
		{
			global::LuaInterface.LuaDLL.lua_pushstring(L, obj.ToString());
			result = 1;
		}
		else
		{
			// A nil object gives nil rather than an error, so the callback always returns one
			// value.
			global::LuaInterface.LuaDLL.lua_pushnil(L);
			result = 1;
		}
		return result;
	}

	[global::LuaInterface.MonoPInvokeCallbackAttribute(typeof(global::LuaInterface.LuaCSFunction))]
	private static int get_name(global::System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			// obj is assigned before the cast so the catch block can tell a nil receiver apart
			// from a failure inside the getter.
			obj = global::LuaInterface.ToLua.ToObject(L, 1);
			Game.Brivotra.NxData nxData = (Game.Brivotra.NxData)obj;
			// When slot 1 is nil, the cast gives null and this access throws. The catch then
			// reports "attempt to index name on a nil value" instead of the exception text.
			string name = nxData.name;
			global::LuaInterface.LuaDLL.lua_pushstring(L, name);
			result = 1;
		}
		catch (global::System.Exception e)
		{
			result = global::LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index name on a nil value");
		}
		return result;
	}

	[global::LuaInterface.MonoPInvokeCallbackAttribute(typeof(global::LuaInterface.LuaCSFunction))]
	private static int get_Count(global::System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = global::LuaInterface.ToLua.ToObject(L, 1);
			Game.Brivotra.NxData nxData = (Game.Brivotra.NxData)obj;
			int count = nxData.Count;
			// Count is pushed as a Lua integer.
			global::LuaInterface.LuaDLL.lua_pushinteger(L, count);
			result = 1;
		}
		catch (global::System.Exception e)
		{
			// The message is chosen as in get_name: the exception's own text when an object was
			// present, otherwise a nil-index message naming Count.
			result = global::LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index Count on a nil value");
		}
		return result;
	}

	[global::LuaInterface.MonoPInvokeCallbackAttribute(typeof(global::LuaInterface.LuaCSFunction))]
	private static int get_Keys(global::System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = global::LuaInterface.ToLua.ToObject(L, 1);
			Game.Brivotra.NxData nxData = (Game.Brivotra.NxData)obj;
			// Keys is pushed as an ICollection userdata object, not turned into a Lua table, so
			// Lua reads it through its C# members.
			global::System.Collections.ICollection keys = nxData.Keys;
			global::LuaInterface.ToLua.PushObject(L, keys);
			result = 1;
		}
		catch (global::System.Exception e)
		{
			result = global::LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index Keys on a nil value");
		}
		return result;
	}

	[global::LuaInterface.MonoPInvokeCallbackAttribute(typeof(global::LuaInterface.LuaCSFunction))]
	private static int get_Values(global::System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = global::LuaInterface.ToLua.ToObject(L, 1);
			Game.Brivotra.NxData nxData = (Game.Brivotra.NxData)obj;
			// Values is pushed the same way as Keys, as an ICollection userdata object.
			global::System.Collections.ICollection values = nxData.Values;
			global::LuaInterface.ToLua.PushObject(L, values);
			result = 1;
		}
		catch (global::System.Exception e)
		{
			result = global::LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index Values on a nil value");
		}
		return result;
	}

	[global::LuaInterface.MonoPInvokeCallbackAttribute(typeof(global::LuaInterface.LuaCSFunction))]
	private static int set_name(global::System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = global::LuaInterface.ToLua.ToObject(L, 1);
			Game.Brivotra.NxData nxData = (Game.Brivotra.NxData)obj;
			// The new name must be a string. CheckString raises an error for any other Lua type,
			// and the name field is then left unchanged.
			string name = global::LuaInterface.ToLua.CheckString(L, 2);
			// This assignment runs only after both the receiver cast and the string check have
			// succeeded.
			nxData.name = name;
			result = 0;
		}
		catch (global::System.Exception e)
		{
			result = global::LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index name on a nil value");
		}
		return result;
	}

	[global::LuaInterface.MonoPInvokeCallbackAttribute(typeof(global::LuaInterface.LuaCSFunction))]
	private static int Game_Brivotra_NxData_NxDataOnData(global::System.IntPtr L)
	{
		int result;
		try
		{
			// CheckLuaFunction needs slot 1 to be a Lua function and raises an error otherwise.
			global::LuaInterface.LuaFunction func = global::LuaInterface.ToLua.CheckLuaFunction(L, 1);
			// DelegateFactory wraps the function in an NxDataOnData delegate.
			global::System.Delegate o = DelegateFactory.CreateDelegate(typeof(Game.Brivotra.NxData.NxDataOnData), func);
			// The pushed delegate can be stored in Lua and passed as slot 3 to the five-argument
			// AddEvent or to the delegate form of RemoveEvent, where it takes the non-function
			// branch.
			global::LuaInterface.ToLua.Push(L, o);
			result = 1;
		}
		catch (global::System.Exception e)
		{
			result = global::LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
}
