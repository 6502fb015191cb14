/// <summary>
/// Exposes the list type NxListData to Lua scripts through the ToLua runtime, so Lua code can
/// create lists, read and write entries, add or remove items, sort, enumerate, and subscribe to add
/// and delete events. Register is called once with a LuaState and maps each Lua-visible name to one
/// static callback in this class. Every callback then reads its arguments off the Lua stack of the
/// pointer it is handed, picks an overload from the argument count and types, calls the matching
/// NxListData member, pushes any result, and returns how many values it pushed. Errors raised
/// inside a callback are caught and handed back to Lua as Lua errors instead of escaping into
/// native code. Delegate arguments may come from Lua either as plain Lua functions, which get
/// wrapped, or as delegate objects made earlier by the NxListDataOnChange constructor registered
/// here.
/// </summary>
public class Game_Brivotra_NxListDataWrap
{
	/// <summary>
	/// Must run between the state's other class registrations; each RegFunction and RegVar call is
	/// only valid while BeginClass is open, which is why EndClass comes last.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// Passing NxEvent as the base type makes Lua look up members missing here on the base
		// class's metatable, so inherited event members stay reachable.
		L.BeginClass(typeof(Game.Brivotra.NxListData), typeof(Game.Brivotra.NxEvent), null);
		L.RegFunction("get_Item", new LuaInterface.LuaCSFunction(get_Item));
		L.RegFunction("set_Item", new LuaInterface.LuaCSFunction(set_Item));
		L.RegFunction("Add", new LuaInterface.LuaCSFunction(Add));
		L.RegFunction("Insert", new LuaInterface.LuaCSFunction(Insert));
		L.RegFunction("RemoveAt", new LuaInterface.LuaCSFunction(RemoveAt));
		L.RegFunction("Get", new LuaInterface.LuaCSFunction(Get));
		L.RegFunction("Set", new LuaInterface.LuaCSFunction(Set));
		L.RegFunction("Clear", new LuaInterface.LuaCSFunction(Clear));
		L.RegFunction("AddAddEvent", new LuaInterface.LuaCSFunction(AddAddEvent));
		L.RegFunction("RemoveAddEvent", new LuaInterface.LuaCSFunction(RemoveAddEvent));
		L.RegFunction("AddDelEvent", new LuaInterface.LuaCSFunction(AddDelEvent));
		L.RegFunction("RemoveDelEvent", new LuaInterface.LuaCSFunction(RemoveDelEvent));
		L.RegFunction("Destroy", new LuaInterface.LuaCSFunction(Destroy));
		L.RegFunction("Sort", new LuaInterface.LuaCSFunction(Sort));
		L.RegFunction("GetEnumerator", new LuaInterface.LuaCSFunction(GetEnumerator));
		// Lua's NxListData.New maps to the parameterless constructor wrapper below; no other
		// constructor is reachable from Lua.
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateGame_Brivotra_NxListData));
		// The "this" field is read-only from Lua (null setter); reading it yields an accessor
		// built by _this that routes indexed reads and writes to _get_this and _set_this.
		L.RegVar("this", new LuaInterface.LuaCSFunction(_this), null);
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(Lua_ToString));
		// A plain number constant on the class table, readable from Lua as NxListData.ClearEvent.
		L.RegConstant("ClearEvent", -1.0);
		// Count is exposed as a getter with no setter, so Lua assignment to Count is rejected by
		// the runtime.
		L.RegVar("Count", new LuaInterface.LuaCSFunction(get_Count), null);
		// Lets Lua build an NxListDataOnChange delegate from a Lua function, which can then be
		// passed to or removed from the event methods as an object.
		L.RegFunction("NxListDataOnChange", new LuaInterface.LuaCSFunction(Game_Brivotra_NxListData_NxListDataOnChange));
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as callable from native Lua under ahead-of-time compilation;
	/// like every callback here, it returns the number of values it left on the Lua stack.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateGame_Brivotra_NxListData(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Only a call with no arguments is accepted; for example NxListData.New(5) sees a
			// count of 1 and raises the error below.
			if (count == 0)
			{
				Game.Brivotra.NxListData obj = new Game.Brivotra.NxListData();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// luaL_throw raises a Lua error; the return statement only satisfies the C#
				// signature.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Game.Brivotra.NxListData.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Indexed read used through the "this" accessor, with the same two overloads as get_Item:
	/// list[i] returns an NxData and list[i, key] returns a field value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _get_this(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// CheckTypes tests consecutive stack slots starting at 1 against the listed types, so
			// slot 1 must be the list and slot 2 an integer-compatible number.
			if (count == 2 && (LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Game.Brivotra.NxListData), typeof(int))))
			{
				Game.Brivotra.NxListData obj = (Game.Brivotra.NxListData)LuaInterface.ToLua.ToObject(L, 1);
				// Lua numbers arrive as doubles and the cast truncates toward zero, so an index of
				// 2.7 reaches the indexer as 2.
				int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				Game.Brivotra.NxData o = obj[arg0];
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 3 && (LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Game.Brivotra.NxListData), typeof(int), typeof(string))))
			{
				Game.Brivotra.NxListData obj = (Game.Brivotra.NxListData)LuaInterface.ToLua.ToObject(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				string arg1 = LuaInterface.ToLua.ToString(L, 3);
				// The result is typed object, so Push chooses the Lua representation from the
				// value's runtime type rather than always pushing a userdata.
				object o = obj[arg0, arg1];
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to operator method: Game.Brivotra.NxListData.this");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Indexed write through the "this" accessor; only the two-key form (index, key, value) is
	/// supported, so exactly four stack slots are required.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _set_this(System.IntPtr L)
	{
		try
		{
			// Any other argument count raises a Lua error here before the list is touched.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			Game.Brivotra.NxListData obj = (Game.Brivotra.NxListData)LuaInterface.ToLua.CheckObject(L, 1, typeof(Game.Brivotra.NxListData));
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			// The value slot is converted without a type check, so any Lua value, including nil,
			// is passed on as an object.
			object arg2 = LuaInterface.ToLua.ToVarObject(L, 4);
			obj[arg0, arg1] = arg2;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Getter for the "this" field: slot 1 holds the list, and a copy of it is pushed so
	/// tolua_bindthis can attach _get_this and _set_this to it, leaving one result on the stack.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _this(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushvalue(L, 1);
			LuaInterface.LuaDLL.tolua_bindthis(L, new LuaInterface.LuaCSFunction(_get_this), new LuaInterface.LuaCSFunction(_set_this));
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Backs list:get_Item(i) and list:get_Item(i, key); the branches match _get_this exactly, so
	/// both access paths give the same results.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Item(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2 && (LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Game.Brivotra.NxListData), typeof(int))))
			{
				Game.Brivotra.NxListData obj = (Game.Brivotra.NxListData)LuaInterface.ToLua.ToObject(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				Game.Brivotra.NxData o = obj[arg0];
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 3 && (LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Game.Brivotra.NxListData), typeof(int), typeof(string))))
			{
				Game.Brivotra.NxListData obj = (Game.Brivotra.NxListData)LuaInterface.ToLua.ToObject(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				string arg1 = LuaInterface.ToLua.ToString(L, 3);
				object o = obj[arg0, arg1];
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				// Reached for any count other than 2 or 3, or when the types do not match, for
				// example a string in slot 2.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Game.Brivotra.NxListData.get_Item");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Backs list:set_Item(i, key, value); the stricter Check* calls raise Lua errors on a wrong
	/// count or on a slot-2 value that is not a number.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Item(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			Game.Brivotra.NxListData obj = (Game.Brivotra.NxListData)LuaInterface.ToLua.CheckObject(L, 1, typeof(Game.Brivotra.NxListData));
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			object arg2 = LuaInterface.ToLua.ToVarObject(L, 4);
			obj[arg0, arg1] = arg2;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two overloads: with no extra argument the list's own Add() runs and its integer result is
	/// returned to Lua; with an NxData the item is appended and nothing is returned.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Add(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The single-argument case is tested first, so list:Add() never reaches the NxData
			// branch.
			if (count == 1 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Game.Brivotra.NxListData)))
			{
				Game.Brivotra.NxListData obj = (Game.Brivotra.NxListData)LuaInterface.ToLua.ToObject(L, 1);
				int o = obj.Add();
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Game.Brivotra.NxListData), typeof(Game.Brivotra.NxData)))
			{
				Game.Brivotra.NxListData obj = (Game.Brivotra.NxListData)LuaInterface.ToLua.ToObject(L, 1);
				Game.Brivotra.NxData arg0 = (Game.Brivotra.NxData)LuaInterface.ToLua.ToObject(L, 2);
				// This branch pushes nothing, so Lua receives no return value from list:Add(item).
				obj.Add(arg0);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Game.Brivotra.NxListData.Add");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Mirrors Add with a leading index: list:Insert(i) returns an integer from the list, while
	/// list:Insert(i, item) returns nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Insert(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Game.Brivotra.NxListData), typeof(int)))
			{
				Game.Brivotra.NxListData obj = (Game.Brivotra.NxListData)LuaInterface.ToLua.ToObject(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				int o = obj.Insert(arg0);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Game.Brivotra.NxListData), typeof(int), typeof(Game.Brivotra.NxData)))
			{
				Game.Brivotra.NxListData obj = (Game.Brivotra.NxListData)LuaInterface.ToLua.ToObject(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				Game.Brivotra.NxData arg1 = (Game.Brivotra.NxData)LuaInterface.ToLua.ToObject(L, 3);
				obj.Insert(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Game.Brivotra.NxListData.Insert");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Requires exactly the list and one number; the boolean from RemoveAt is passed straight back
	/// to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RemoveAt(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Game.Brivotra.NxListData obj = (Game.Brivotra.NxListData)LuaInterface.ToLua.CheckObject(L, 1, typeof(Game.Brivotra.NxListData));
			// luaL_checknumber raises a Lua error for a non-number, unlike lua_tonumber in the
			// overloaded methods, which are guarded by CheckTypes instead.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			bool o = obj.RemoveAt(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Method-call counterpart of get_Item that calls the list's Get members instead of its
	/// indexer, with the same two shapes: (i) and (i, key).
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Get(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Game.Brivotra.NxListData), typeof(int)))
			{
				Game.Brivotra.NxListData obj = (Game.Brivotra.NxListData)LuaInterface.ToLua.ToObject(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				Game.Brivotra.NxData o = obj.Get(arg0);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Game.Brivotra.NxListData), typeof(int), typeof(string)))
			{
				Game.Brivotra.NxListData obj = (Game.Brivotra.NxListData)LuaInterface.ToLua.ToObject(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				string arg1 = LuaInterface.ToLua.ToString(L, 3);
				object o = obj.Get(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Game.Brivotra.NxListData.Get");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two overloads, both returning the boolean from the list's Set: (i, item) replaces an entry
	/// and (i, key, value) sets a field.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Set(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// A three-slot call needs an NxData in slot 3; otherwise it falls through to the
			// error, since the second branch needs four slots.
			if (count == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Game.Brivotra.NxListData), typeof(int), typeof(Game.Brivotra.NxData)))
			{
				Game.Brivotra.NxListData obj = (Game.Brivotra.NxListData)LuaInterface.ToLua.ToObject(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				Game.Brivotra.NxData arg1 = (Game.Brivotra.NxData)LuaInterface.ToLua.ToObject(L, 3);
				bool o = obj.Set(arg0, arg1);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 4 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Game.Brivotra.NxListData), typeof(int), typeof(string), typeof(object)))
			{
				Game.Brivotra.NxListData obj = (Game.Brivotra.NxListData)LuaInterface.ToLua.ToObject(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				string arg1 = LuaInterface.ToLua.ToString(L, 3);
				object arg2 = LuaInterface.ToLua.ToVarObject(L, 4);
				bool o = obj.Set(arg0, arg1, arg2);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Game.Brivotra.NxListData.Set");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes only the list; any extra argument makes CheckArgsCount raise a Lua error.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Clear(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Game.Brivotra.NxListData obj = (Game.Brivotra.NxListData)LuaInterface.ToLua.CheckObject(L, 1, typeof(Game.Brivotra.NxListData));
			obj.Clear();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Subscribes to item-added events, either by re-adding an existing NxListDataHandlerData or by
	/// giving a callback, a string and an extra value; both forms return the handler data object
	/// produced by the list.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddAddEvent(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Game.Brivotra.NxListData), typeof(Game.Brivotra.NxListDataHandlerData)))
			{
				Game.Brivotra.NxListData obj = (Game.Brivotra.NxListData)LuaInterface.ToLua.ToObject(L, 1);
				Game.Brivotra.NxListDataHandlerData arg0 = (Game.Brivotra.NxListDataHandlerData)LuaInterface.ToLua.ToObject(L, 2);
				Game.Brivotra.NxListDataHandlerData o = obj.AddAddEvent(arg0);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 4 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Game.Brivotra.NxListData), typeof(Game.Brivotra.NxListData.NxListDataOnChange), typeof(string), typeof(object)))
			{
				Game.Brivotra.NxListData obj = (Game.Brivotra.NxListData)LuaInterface.ToLua.ToObject(L, 1);
				Game.Brivotra.NxListData.NxListDataOnChange arg0 = null;
				// Slot 2 may be a raw Lua function or a delegate object; CheckTypes has already
				// accepted it as convertible to NxListDataOnChange.
				LuaInterface.LuaTypes funcType3 = LuaInterface.LuaDLL.lua_type(L, 2);

				if (funcType3 != LuaInterface.LuaTypes.LUA_TFUNCTION)
				{
					 arg0 = (Game.Brivotra.NxListData.NxListDataOnChange)LuaInterface.ToLua.ToObject(L, 2);
				}
				else
				{
					LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
					// A Lua function is wrapped into a C# delegate here so the list can invoke it
					// like any other NxListDataOnChange handler.
					arg0 = DelegateFactory.CreateDelegate(typeof(Game.Brivotra.NxListData.NxListDataOnChange), func) as Game.Brivotra.NxListData.NxListDataOnChange;
				}

				string arg1 = LuaInterface.ToLua.ToString(L, 3);
				// The fourth argument is passed through untyped and may be any Lua value.
				object arg2 = LuaInterface.ToLua.ToVarObject(L, 4);
				Game.Brivotra.NxListDataHandlerData o = obj.AddAddEvent(arg0, arg1, arg2);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Game.Brivotra.NxListData.AddAddEvent");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Unsubscribes from item-added events by handler data or by callback; both overloads take two
	/// arguments, so they are told apart only by the type of slot 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RemoveAddEvent(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The handler-data overload is checked first; a callback only reaches the second
			// branch when slot 2 is not an NxListDataHandlerData.
			if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Game.Brivotra.NxListData), typeof(Game.Brivotra.NxListDataHandlerData)))
			{
				Game.Brivotra.NxListData obj = (Game.Brivotra.NxListData)LuaInterface.ToLua.ToObject(L, 1);
				Game.Brivotra.NxListDataHandlerData arg0 = (Game.Brivotra.NxListDataHandlerData)LuaInterface.ToLua.ToObject(L, 2);
				obj.RemoveAddEvent(arg0);
				return 0;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Game.Brivotra.NxListData), typeof(Game.Brivotra.NxListData.NxListDataOnChange)))
			{
				Game.Brivotra.NxListData obj = (Game.Brivotra.NxListData)LuaInterface.ToLua.ToObject(L, 1);
				Game.Brivotra.NxListData.NxListDataOnChange arg0 = null;
				LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

				if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
				{
					 arg0 = (Game.Brivotra.NxListData.NxListDataOnChange)LuaInterface.ToLua.ToObject(L, 2);
				}
				else
				{
					LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
					arg0 = DelegateFactory.CreateDelegate(typeof(Game.Brivotra.NxListData.NxListDataOnChange), func) as Game.Brivotra.NxListData.NxListDataOnChange;
				}

				obj.RemoveAddEvent(arg0);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Game.Brivotra.NxListData.RemoveAddEvent");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same shapes as AddAddEvent, but it registers for item-deleted events through AddDelEvent.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddDelEvent(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Game.Brivotra.NxListData), typeof(Game.Brivotra.NxListDataHandlerData)))
			{
				Game.Brivotra.NxListData obj = (Game.Brivotra.NxListData)LuaInterface.ToLua.ToObject(L, 1);
				Game.Brivotra.NxListDataHandlerData arg0 = (Game.Brivotra.NxListDataHandlerData)LuaInterface.ToLua.ToObject(L, 2);
				Game.Brivotra.NxListDataHandlerData o = obj.AddDelEvent(arg0);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 4 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Game.Brivotra.NxListData), typeof(Game.Brivotra.NxListData.NxListDataOnChange), typeof(string), typeof(object)))
			{
				Game.Brivotra.NxListData obj = (Game.Brivotra.NxListData)LuaInterface.ToLua.ToObject(L, 1);
				Game.Brivotra.NxListData.NxListDataOnChange arg0 = null;
				LuaInterface.LuaTypes funcType3 = LuaInterface.LuaDLL.lua_type(L, 2);

				if (funcType3 != LuaInterface.LuaTypes.LUA_TFUNCTION)
				{
					 arg0 = (Game.Brivotra.NxListData.NxListDataOnChange)LuaInterface.ToLua.ToObject(L, 2);
				}
				else
				{
					LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
					arg0 = DelegateFactory.CreateDelegate(typeof(Game.Brivotra.NxListData.NxListDataOnChange), func) as Game.Brivotra.NxListData.NxListDataOnChange;
				}

				string arg1 = LuaInterface.ToLua.ToString(L, 3);
				object arg2 = LuaInterface.ToLua.ToVarObject(L, 4);
				Game.Brivotra.NxListDataHandlerData o = obj.AddDelEvent(arg0, arg1, arg2);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Game.Brivotra.NxListData.AddDelEvent");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same dispatch as RemoveAddEvent for item-deleted events, except that both branches return
	/// the list's boolean result to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RemoveDelEvent(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Game.Brivotra.NxListData), typeof(Game.Brivotra.NxListDataHandlerData)))
			{
				Game.Brivotra.NxListData obj = (Game.Brivotra.NxListData)LuaInterface.ToLua.ToObject(L, 1);
				Game.Brivotra.NxListDataHandlerData arg0 = (Game.Brivotra.NxListDataHandlerData)LuaInterface.ToLua.ToObject(L, 2);
				bool o = obj.RemoveDelEvent(arg0);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Game.Brivotra.NxListData), typeof(Game.Brivotra.NxListData.NxListDataOnChange)))
			{
				Game.Brivotra.NxListData obj = (Game.Brivotra.NxListData)LuaInterface.ToLua.ToObject(L, 1);
				Game.Brivotra.NxListData.NxListDataOnChange arg0 = null;
				LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

				if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
				{
					 arg0 = (Game.Brivotra.NxListData.NxListDataOnChange)LuaInterface.ToLua.ToObject(L, 2);
				}
				else
				{
					LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
					arg0 = DelegateFactory.CreateDelegate(typeof(Game.Brivotra.NxListData.NxListDataOnChange), func) as Game.Brivotra.NxListData.NxListDataOnChange;
				}

				bool o = obj.RemoveDelEvent(arg0);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Game.Brivotra.NxListData.RemoveDelEvent");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes only the list and calls its Destroy; the Lua-side reference still exists afterwards.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Destroy(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Game.Brivotra.NxListData obj = (Game.Brivotra.NxListData)LuaInterface.ToLua.CheckObject(L, 1, typeof(Game.Brivotra.NxListData));
			obj.Destroy();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Sorts the list with a comparison supplied from Lua: either a Lua function or an existing
	/// Comparison&lt;NxData&gt; delegate object.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Sort(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Game.Brivotra.NxListData obj = (Game.Brivotra.NxListData)LuaInterface.ToLua.CheckObject(L, 1, typeof(Game.Brivotra.NxListData));
			System.Comparison<Game.Brivotra.NxData> arg0 = null;
			LuaInterface.LuaTypes funcType = LuaInterface.LuaDLL.lua_type(L, 2);

			// For a non-function value, CheckObject raises a Lua error unless it is a
			// Comparison<NxData>, so a table or number in slot 2 fails here.
			if (funcType != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				 arg0 = (System.Comparison<Game.Brivotra.NxData>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Comparison<Game.Brivotra.NxData>));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				// The wrapped Lua function becomes the Comparison, so it is called with two NxData
				// values and should return a number whose sign orders them.
				arg0 = DelegateFactory.CreateDelegate(typeof(System.Comparison<Game.Brivotra.NxData>), func) as System.Comparison<Game.Brivotra.NxData>;
			}

			obj.Sort(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns the list's non-generic IEnumerator pushed as an object; Lua code drives it through
	/// the enumerator's own members.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetEnumerator(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Game.Brivotra.NxListData obj = (Game.Brivotra.NxListData)LuaInterface.ToLua.CheckObject(L, 1, typeof(Game.Brivotra.NxListData));
			System.Collections.IEnumerator o = obj.GetEnumerator();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Backs Lua's tostring(list); it has no argument-count check and uses whatever sits in slot 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Lua_ToString(System.IntPtr L)
	{
		object obj = LuaInterface.ToLua.ToObject(L, 1);

		// A null object yields nil instead of a string, so tostring on a released or empty
		// reference does not raise an error here.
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
	/// Getter for the read-only Count variable; slot 1 holds the list being indexed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Count(System.IntPtr L)
	{
		// Declared outside the try so the catch can tell a nil receiver apart from other failures.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Game.Brivotra.NxListData obj = (Game.Brivotra.NxListData)o;
			int ret = obj.Count;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// When slot 1 was nil the cast succeeds with null and reading Count throws, and the
			// catch reports the Lua-style "attempt to index Count on a nil value" instead of the
			// raw exception message.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Count on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Constructor for NxListDataOnChange in Lua: it takes one Lua function and returns a delegate
	/// wrapping it, which can be kept and later passed to the add and remove event methods.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Game_Brivotra_NxListData_NxListDataOnChange(System.IntPtr L)
	{
		try
		{
			// CheckLuaFunction raises a Lua error if slot 1 is not a function, so a nil or a table
			// never reaches the delegate factory.
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(Game.Brivotra.NxListData.NxListDataOnChange), func);
			LuaInterface.ToLua.Push(L, arg0);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
