/// <summary>
/// Exposes System.Collections.Generic.List&lt;float&gt; to Lua scripts through the ToLua binding
/// layer. Register declares the Lua class and maps each Lua-visible name to one static callback.
/// Each callback reads its arguments from the Lua stack, with the list itself at index 1, calls the
/// matching List&lt;float&gt; member, pushes any result, and returns how many values it pushed.
/// Members with several .NET overloads count their arguments and test their types before choosing a
/// branch; single-overload members check the count and then each argument as they read it. Lua
/// numbers arrive as doubles and are cast to float or int, and indexes are passed through
/// unchanged, so Lua code must use the list's zero-based positions.
/// </summary>
public class System_Collections_Generic_List_floatWrap
{
	/// <summary>
	/// Every RegFunction and RegVar call must stay between BeginClass and EndClass, because each
	/// one attaches to the class opened by BeginClass, here named "List_float" with System.Object
	/// as its base.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(System.Collections.Generic.List<float>), typeof(System.Object), "List_float");
		L.RegFunction("Add", new LuaInterface.LuaCSFunction(Add));
		L.RegFunction("AddRange", new LuaInterface.LuaCSFunction(AddRange));
		L.RegFunction("AsReadOnly", new LuaInterface.LuaCSFunction(AsReadOnly));
		L.RegFunction("BinarySearch", new LuaInterface.LuaCSFunction(BinarySearch));
		L.RegFunction("Clear", new LuaInterface.LuaCSFunction(Clear));
		L.RegFunction("Contains", new LuaInterface.LuaCSFunction(Contains));
		L.RegFunction("CopyTo", new LuaInterface.LuaCSFunction(CopyTo));
		L.RegFunction("Exists", new LuaInterface.LuaCSFunction(Exists));
		L.RegFunction("Find", new LuaInterface.LuaCSFunction(Find));
		L.RegFunction("FindAll", new LuaInterface.LuaCSFunction(FindAll));
		L.RegFunction("FindIndex", new LuaInterface.LuaCSFunction(FindIndex));
		L.RegFunction("FindLast", new LuaInterface.LuaCSFunction(FindLast));
		L.RegFunction("FindLastIndex", new LuaInterface.LuaCSFunction(FindLastIndex));
		L.RegFunction("ForEach", new LuaInterface.LuaCSFunction(ForEach));
		L.RegFunction("GetEnumerator", new LuaInterface.LuaCSFunction(GetEnumerator));
		L.RegFunction("GetRange", new LuaInterface.LuaCSFunction(GetRange));
		L.RegFunction("IndexOf", new LuaInterface.LuaCSFunction(IndexOf));
		L.RegFunction("Insert", new LuaInterface.LuaCSFunction(Insert));
		L.RegFunction("InsertRange", new LuaInterface.LuaCSFunction(InsertRange));
		L.RegFunction("LastIndexOf", new LuaInterface.LuaCSFunction(LastIndexOf));
		L.RegFunction("Remove", new LuaInterface.LuaCSFunction(Remove));
		L.RegFunction("RemoveAll", new LuaInterface.LuaCSFunction(RemoveAll));
		L.RegFunction("RemoveAt", new LuaInterface.LuaCSFunction(RemoveAt));
		L.RegFunction("RemoveRange", new LuaInterface.LuaCSFunction(RemoveRange));
		L.RegFunction("Reverse", new LuaInterface.LuaCSFunction(Reverse));
		L.RegFunction("Sort", new LuaInterface.LuaCSFunction(Sort));
		L.RegFunction("ToArray", new LuaInterface.LuaCSFunction(ToArray));
		L.RegFunction("TrimExcess", new LuaInterface.LuaCSFunction(TrimExcess));
		L.RegFunction("TrueForAll", new LuaInterface.LuaCSFunction(TrueForAll));
		L.RegFunction("get_Item", new LuaInterface.LuaCSFunction(get_Item));
		L.RegFunction("set_Item", new LuaInterface.LuaCSFunction(set_Item));
		// "New" is the Lua-side constructor, so scripts create lists with List_float.New(...) and
		// never call the .NET type directly.
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateSystem_Collections_Generic_List_float));
		// "this" has a getter and a null setter. The value its getter yields is bound to _get_this
		// and _set_this, which do the same element read and write as get_Item and set_Item.
		L.RegVar("this", new LuaInterface.LuaCSFunction(_this), null);
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(Lua_ToString));
		// Capacity is registered with both a getter and a setter. Count passes null as its setter,
		// so Lua can read it but not assign it.
		L.RegVar("Capacity", new LuaInterface.LuaCSFunction(get_Capacity), new LuaInterface.LuaCSFunction(set_Capacity));
		L.RegVar("Count", new LuaInterface.LuaCSFunction(get_Count), null);
		L.EndClass();
	}

	/// <summary>
	/// Picks one of three List&lt;float&gt; constructors by argument count and type. No arguments
	/// gives an empty list, one number gives an empty list with that starting capacity, and one
	/// IEnumerable&lt;float&gt; object copies its elements. The number test runs before the
	/// enumerable test, so a numeric argument always selects the capacity form: New(8) gives Count
	/// 0 and Capacity 8, not a list holding 8.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateSystem_Collections_Generic_List_float(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				System.Collections.Generic.List<float> obj = new System.Collections.Generic.List<float>();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 1 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(int)))
			{
				// The double is truncated toward zero, so New(2.9) reserves a capacity of 2. A
				// negative value makes the constructor throw, and the catch below turns that into
				// a Lua error.
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Collections.Generic.List<float> obj = new System.Collections.Generic.List<float>(arg0);
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 1 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(System.Collections.Generic.IEnumerable<float>)))
			{
				System.Collections.Generic.IEnumerable<float> arg0 = (System.Collections.Generic.IEnumerable<float>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.IEnumerable<float>));
				System.Collections.Generic.List<float> obj = new System.Collections.Generic.List<float>(arg0);
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// Any other shape, such as two arguments or a string argument, ends here and
				// raises a Lua error that names the constructor.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: System.Collections.Generic.List<float>.New");
			}
		}
		catch (System.Exception e)
		{
			// Every callback except Lua_ToString ends with this pattern: the .NET exception is
			// passed to toluaL_exception, so the failure is reported to the Lua caller as an
			// error.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Element read for the "this" binding, with the same effect as get_Item. The stack must hold
	/// exactly the list and a zero-based index, and the element is pushed as one Lua number.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _get_this(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<float> obj = (System.Collections.Generic.List<float>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<float>));
			// An index of 1.7 truncates to 1 and gives the second element. An index below 0, or at
			// or beyond Count, makes the indexer throw ArgumentOutOfRangeException.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float o = obj[arg0];
			// The float is widened to a Lua number, so a stored 0.1f reads back in Lua as about
			// 0.10000000149011612, not as 0.1.
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Element write for the "this" binding, with the same effect as set_Item. It expects the list,
	/// an index and a new value, and returns 0 because it pushes nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _set_this(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			System.Collections.Generic.List<float> obj = (System.Collections.Generic.List<float>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<float>));
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// Narrowing the Lua double to float rounds it to the nearest float, and magnitudes
			// beyond the float range become infinity.
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj[arg0] = arg1;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Copies the value at stack index 1 to the top and lets tolua_bindthis attach _get_this and
	/// _set_this to it. The single value left on top is the result, hence the return of 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _this(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushvalue(L, 1);
			LuaInterface.LuaDLL.tolua_bindthis(L, _get_this, _set_this);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Appends one number to the end of the list. If the second argument is not a number,
	/// luaL_checknumber raises a Lua error before the list is changed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Add(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<float> obj = (System.Collections.Generic.List<float>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<float>));
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.Add(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Appends every element of the second argument in its enumeration order. CheckObject reads
	/// that argument as IEnumerable&lt;float&gt;. Passing the list to itself is handled by
	/// List&lt;T&gt;.AddRange, so [1, 2] becomes [1, 2, 1, 2].
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddRange(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<float> obj = (System.Collections.Generic.List<float>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<float>));
			System.Collections.Generic.IEnumerable<float> arg0 = (System.Collections.Generic.IEnumerable<float>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.IEnumerable<float>));
			obj.AddRange(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The pushed ReadOnlyCollection wraps this same list and does not copy it, so later Add or
	/// Remove calls made through the list are visible through the wrapper.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AsReadOnly(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Collections.Generic.List<float> obj = (System.Collections.Generic.List<float>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<float>));
			System.Collections.ObjectModel.ReadOnlyCollection<float> o = obj.AsReadOnly();
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three overloads, chosen by argument count: a value; a value and a comparer; or an index, a
	/// count, a value and a comparer. A hit pushes its zero-based index, and a miss pushes the
	/// bitwise complement of the insertion point: searching 4 in [1, 3, 5] pushes ~2, which is -3.
	/// The list must already be sorted by the same ordering for the result to mean anything.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int BinarySearch(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(System.Collections.Generic.List<float>), typeof(float)))
			{
				// CheckTypes has already matched every argument type for this branch, so ToObject
				// and lua_tonumber read without checking again. Moving such a read above the guard
				// would let mismatched values through unchecked.
				System.Collections.Generic.List<float> obj = (System.Collections.Generic.List<float>)LuaInterface.ToLua.ToObject(L, 1);
				float arg0 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				int o = obj.BinarySearch(arg0);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(System.Collections.Generic.List<float>), typeof(float), typeof(System.Collections.Generic.IComparer<float>)))
			{
				System.Collections.Generic.List<float> obj = (System.Collections.Generic.List<float>)LuaInterface.ToLua.ToObject(L, 1);
				float arg0 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				System.Collections.Generic.IComparer<float> arg1 = (System.Collections.Generic.IComparer<float>)LuaInterface.ToLua.ToObject(L, 3);
				int o = obj.BinarySearch(arg0, arg1);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 5 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(System.Collections.Generic.List<float>), typeof(int), typeof(int), typeof(float), typeof(System.Collections.Generic.IComparer<float>)))
			{
				System.Collections.Generic.List<float> obj = (System.Collections.Generic.List<float>)LuaInterface.ToLua.ToObject(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				int arg1 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				float arg2 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 4);
				System.Collections.Generic.IComparer<float> arg3 = (System.Collections.Generic.IComparer<float>)LuaInterface.ToLua.ToObject(L, 5);
				int o = obj.BinarySearch(arg0, arg1, arg2, arg3);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: System.Collections.Generic.List<float>.BinarySearch");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Removes every element, so Count becomes 0 while Capacity keeps its current value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Clear(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Collections.Generic.List<float> obj = (System.Collections.Generic.List<float>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<float>));
			obj.Clear();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The Lua number is narrowed to float before the equality test. As a result, 0.1 passed from
	/// Lua matches an element that was stored from 0.1, because both round to the same float.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Contains(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<float> obj = (System.Collections.Generic.List<float>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<float>));
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			bool o = obj.Contains(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three shapes: the whole list into an array from its start; the whole list into an array at
	/// an offset; or a source index and count into an array at an offset. CheckNumberArray supplies
	/// the float[] argument, and the target must have room for the copied elements or the call
	/// throws.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CopyTo(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(System.Collections.Generic.List<float>), typeof(float[])))
			{
				System.Collections.Generic.List<float> obj = (System.Collections.Generic.List<float>)LuaInterface.ToLua.ToObject(L, 1);
				float[] arg0 = LuaInterface.ToLua.CheckNumberArray<float>(L, 2);
				obj.CopyTo(arg0);
				return 0;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(System.Collections.Generic.List<float>), typeof(float[]), typeof(int)))
			{
				System.Collections.Generic.List<float> obj = (System.Collections.Generic.List<float>)LuaInterface.ToLua.ToObject(L, 1);
				float[] arg0 = LuaInterface.ToLua.CheckNumberArray<float>(L, 2);
				int arg1 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				obj.CopyTo(arg0, arg1);
				return 0;
			}
			else if (count == 5 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(System.Collections.Generic.List<float>), typeof(int), typeof(float[]), typeof(int), typeof(int)))
			{
				System.Collections.Generic.List<float> obj = (System.Collections.Generic.List<float>)LuaInterface.ToLua.ToObject(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				float[] arg1 = LuaInterface.ToLua.CheckNumberArray<float>(L, 3);
				int arg2 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 4);
				int arg3 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 5);
				obj.CopyTo(arg0, arg1, arg2, arg3);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: System.Collections.Generic.List<float>.CopyTo");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes true as soon as the predicate accepts an element, and false for an empty list. A raw
	/// Lua function is wrapped into a Predicate&lt;float&gt; by DelegateFactory, and any other
	/// value must already be a Predicate&lt;float&gt; object, which CheckObject enforces. Each test
	/// of an element calls back into Lua through the wrapper.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Exists(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<float> obj = (System.Collections.Generic.List<float>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<float>));
			System.Predicate<float> arg0 = null;
			LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (System.Predicate<float>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Predicate<float>));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(System.Predicate<float>), func) as System.Predicate<float>;
			}

			bool o = obj.Exists(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the first element the predicate accepts. When none matches, it pushes 0, the default
	/// float, which is the same value a matching zero element gives; FindIndex tells the two cases
	/// apart.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Find(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<float> obj = (System.Collections.Generic.List<float>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<float>));
			System.Predicate<float> arg0 = null;
			LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (System.Predicate<float>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Predicate<float>));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(System.Predicate<float>), func) as System.Predicate<float>;
			}

			float o = obj.Find(arg0);
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes a new list holding the matching elements in their original order. The source list is
	/// not changed, and the result does not share storage with it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FindAll(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<float> obj = (System.Collections.Generic.List<float>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<float>));
			System.Predicate<float> arg0 = null;
			LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (System.Predicate<float>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Predicate<float>));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(System.Predicate<float>), func) as System.Predicate<float>;
			}

			System.Collections.Generic.List<float> o = obj.FindAll(arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three overloads: the whole list; from a start index to the end; or a start index and a
	/// count. Each pushes the zero-based index of the first match, or -1 when nothing matches. On
	/// [5, 6, 7] with the test x &gt; 5, FindIndex(p) gives 1 and FindIndex(2, p) gives 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FindIndex(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(System.Collections.Generic.List<float>), typeof(System.Predicate<float>)))
			{
				System.Collections.Generic.List<float> obj = (System.Collections.Generic.List<float>)LuaInterface.ToLua.ToObject(L, 1);
				System.Predicate<float> arg0 = null;
				LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

				// This path uses ToObject rather than CheckObject because CheckTypes has already
				// accepted the argument as a Predicate<float>. Raw Lua functions take the
				// DelegateFactory path.
				if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
				{
					arg0 = (System.Predicate<float>)LuaInterface.ToLua.ToObject(L, 2);
				}
				else
				{
					LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
					arg0 = DelegateFactory.CreateDelegate(typeof(System.Predicate<float>), func) as System.Predicate<float>;
				}

				int o = obj.FindIndex(arg0);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(System.Collections.Generic.List<float>), typeof(int), typeof(System.Predicate<float>)))
			{
				System.Collections.Generic.List<float> obj = (System.Collections.Generic.List<float>)LuaInterface.ToLua.ToObject(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				System.Predicate<float> arg1 = null;
				LuaInterface.LuaTypes funcType3 = LuaInterface.LuaDLL.lua_type(L, 3);

				if (funcType3 != LuaInterface.LuaTypes.LUA_TFUNCTION)
				{
					arg1 = (System.Predicate<float>)LuaInterface.ToLua.ToObject(L, 3);
				}
				else
				{
					LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 3);
					arg1 = DelegateFactory.CreateDelegate(typeof(System.Predicate<float>), func) as System.Predicate<float>;
				}

				int o = obj.FindIndex(arg0, arg1);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 4 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(System.Collections.Generic.List<float>), typeof(int), typeof(int), typeof(System.Predicate<float>)))
			{
				System.Collections.Generic.List<float> obj = (System.Collections.Generic.List<float>)LuaInterface.ToLua.ToObject(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				int arg1 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				System.Predicate<float> arg2 = null;
				LuaInterface.LuaTypes funcType4 = LuaInterface.LuaDLL.lua_type(L, 4);

				if (funcType4 != LuaInterface.LuaTypes.LUA_TFUNCTION)
				{
					arg2 = (System.Predicate<float>)LuaInterface.ToLua.ToObject(L, 4);
				}
				else
				{
					LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 4);
					arg2 = DelegateFactory.CreateDelegate(typeof(System.Predicate<float>), func) as System.Predicate<float>;
				}

				int o = obj.FindIndex(arg0, arg1, arg2);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: System.Collections.Generic.List<float>.FindIndex");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Scans from the end of the list and pushes the last element the predicate accepts, or 0 when
	/// none matches.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FindLast(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<float> obj = (System.Collections.Generic.List<float>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<float>));
			System.Predicate<float> arg0 = null;
			LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (System.Predicate<float>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Predicate<float>));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(System.Predicate<float>), func) as System.Predicate<float>;
			}

			float o = obj.FindLast(arg0);
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes the same three shapes as FindIndex but scans backward. With a start index, the search
	/// runs from that index down to 0; with a start and a count, it covers count elements ending at
	/// the start. On a five-element list, FindLastIndex(3, p) tests indices 3, 2, 1 and 0 in that
	/// order.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FindLastIndex(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(System.Collections.Generic.List<float>), typeof(System.Predicate<float>)))
			{
				System.Collections.Generic.List<float> obj = (System.Collections.Generic.List<float>)LuaInterface.ToLua.ToObject(L, 1);
				System.Predicate<float> arg0 = null;
				LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

				if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
				{
					arg0 = (System.Predicate<float>)LuaInterface.ToLua.ToObject(L, 2);
				}
				else
				{
					LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
					arg0 = DelegateFactory.CreateDelegate(typeof(System.Predicate<float>), func) as System.Predicate<float>;
				}

				int o = obj.FindLastIndex(arg0);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(System.Collections.Generic.List<float>), typeof(int), typeof(System.Predicate<float>)))
			{
				System.Collections.Generic.List<float> obj = (System.Collections.Generic.List<float>)LuaInterface.ToLua.ToObject(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				System.Predicate<float> arg1 = null;
				LuaInterface.LuaTypes funcType3 = LuaInterface.LuaDLL.lua_type(L, 3);

				if (funcType3 != LuaInterface.LuaTypes.LUA_TFUNCTION)
				{
					arg1 = (System.Predicate<float>)LuaInterface.ToLua.ToObject(L, 3);
				}
				else
				{
					LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 3);
					arg1 = DelegateFactory.CreateDelegate(typeof(System.Predicate<float>), func) as System.Predicate<float>;
				}

				int o = obj.FindLastIndex(arg0, arg1);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 4 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(System.Collections.Generic.List<float>), typeof(int), typeof(int), typeof(System.Predicate<float>)))
			{
				System.Collections.Generic.List<float> obj = (System.Collections.Generic.List<float>)LuaInterface.ToLua.ToObject(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				int arg1 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				System.Predicate<float> arg2 = null;
				LuaInterface.LuaTypes funcType4 = LuaInterface.LuaDLL.lua_type(L, 4);

				if (funcType4 != LuaInterface.LuaTypes.LUA_TFUNCTION)
				{
					arg2 = (System.Predicate<float>)LuaInterface.ToLua.ToObject(L, 4);
				}
				else
				{
					LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 4);
					arg2 = DelegateFactory.CreateDelegate(typeof(System.Predicate<float>), func) as System.Predicate<float>;
				}

				int o = obj.FindLastIndex(arg0, arg1, arg2);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: System.Collections.Generic.List<float>.FindLastIndex");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Calls the action once for each element, in list order, and pushes nothing. A raw Lua
	/// function is wrapped as an Action&lt;float&gt;, and any other value must already be an
	/// Action&lt;float&gt; object.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ForEach(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<float> obj = (System.Collections.Generic.List<float>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<float>));
			System.Action<float> arg0 = null;
			LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (System.Action<float>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Action<float>));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(System.Action<float>), func) as System.Action<float>;
			}

			obj.ForEach(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// List&lt;float&gt;.Enumerator is a struct over the live list. Its MoveNext throws if the list
	/// has been changed since the enumerator was created.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetEnumerator(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Collections.Generic.List<float> obj = (System.Collections.Generic.List<float>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<float>));
			System.Collections.Generic.List<float>.Enumerator o = obj.GetEnumerator();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes a new list of count elements starting at index: GetRange(1, 2) on [4, 5, 6, 7] gives
	/// [5, 6]. The elements are float values, so later edits to either list leave the other alone.
	/// A range that runs past the end throws.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetRange(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			System.Collections.Generic.List<float> obj = (System.Collections.Generic.List<float>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<float>));
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Collections.Generic.List<float> o = obj.GetRange(arg0, arg1);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the first position whose element equals the float-narrowed value, or -1 when there is
	/// none. The three- and four-argument forms start at an index and can also limit the count. On
	/// [2, 4, 2], IndexOf(2) gives 0 and IndexOf(2, 1) gives 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IndexOf(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(System.Collections.Generic.List<float>), typeof(float)))
			{
				System.Collections.Generic.List<float> obj = (System.Collections.Generic.List<float>)LuaInterface.ToLua.ToObject(L, 1);
				float arg0 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				int o = obj.IndexOf(arg0);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(System.Collections.Generic.List<float>), typeof(float), typeof(int)))
			{
				System.Collections.Generic.List<float> obj = (System.Collections.Generic.List<float>)LuaInterface.ToLua.ToObject(L, 1);
				float arg0 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				int arg1 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				int o = obj.IndexOf(arg0, arg1);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 4 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(System.Collections.Generic.List<float>), typeof(float), typeof(int), typeof(int)))
			{
				System.Collections.Generic.List<float> obj = (System.Collections.Generic.List<float>)LuaInterface.ToLua.ToObject(L, 1);
				float arg0 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				int arg1 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				int arg2 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 4);
				int o = obj.IndexOf(arg0, arg1, arg2);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: System.Collections.Generic.List<float>.IndexOf");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Shifts the element at the index, and every element after it, up by one. The index may equal
	/// Count, which appends, but any larger index throws. Insert(1, 9) on [1, 2] gives [1, 9, 2].
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Insert(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			System.Collections.Generic.List<float> obj = (System.Collections.Generic.List<float>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<float>));
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.Insert(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Inserts all elements of the enumerable at the index, keeping their order. Elements at or
	/// after the index move up by the number inserted.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int InsertRange(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			System.Collections.Generic.List<float> obj = (System.Collections.Generic.List<float>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<float>));
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Collections.Generic.IEnumerable<float> arg1 = (System.Collections.Generic.IEnumerable<float>)LuaInterface.ToLua.CheckObject(L, 3, typeof(System.Collections.Generic.IEnumerable<float>));
			obj.InsertRange(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Searches backward. The start-index form runs from that index down to 0, and the count form
	/// covers count elements ending at the index. On [2, 4, 2], LastIndexOf(2) gives 2 and
	/// LastIndexOf(2, 1) gives 0.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LastIndexOf(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(System.Collections.Generic.List<float>), typeof(float)))
			{
				System.Collections.Generic.List<float> obj = (System.Collections.Generic.List<float>)LuaInterface.ToLua.ToObject(L, 1);
				float arg0 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				int o = obj.LastIndexOf(arg0);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(System.Collections.Generic.List<float>), typeof(float), typeof(int)))
			{
				System.Collections.Generic.List<float> obj = (System.Collections.Generic.List<float>)LuaInterface.ToLua.ToObject(L, 1);
				float arg0 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				int arg1 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				int o = obj.LastIndexOf(arg0, arg1);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 4 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(System.Collections.Generic.List<float>), typeof(float), typeof(int), typeof(int)))
			{
				System.Collections.Generic.List<float> obj = (System.Collections.Generic.List<float>)LuaInterface.ToLua.ToObject(L, 1);
				float arg0 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				int arg1 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				int arg2 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 4);
				int o = obj.LastIndexOf(arg0, arg1, arg2);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: System.Collections.Generic.List<float>.LastIndexOf");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Removes only the first equal element and pushes whether one was found. [3, 3] after
	/// Remove(3) is [3], and true is pushed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Remove(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<float> obj = (System.Collections.Generic.List<float>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<float>));
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			bool o = obj.Remove(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Removes every element the predicate accepts, keeps the rest in order, and pushes the number
	/// removed; the push is 0 when nothing matched.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RemoveAll(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<float> obj = (System.Collections.Generic.List<float>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<float>));
			System.Predicate<float> arg0 = null;
			LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (System.Predicate<float>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Predicate<float>));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(System.Predicate<float>), func) as System.Predicate<float>;
			}

			int o = obj.RemoveAll(arg0);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The index must lie in 0 to Count - 1. Each later element moves down one position.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RemoveAt(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<float> obj = (System.Collections.Generic.List<float>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<float>));
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.RemoveAt(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Removes count elements starting at the index: RemoveRange(1, 2) on [1, 2, 3, 4, 5] leaves
	/// [1, 4, 5]. A range that runs past the end throws.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RemoveRange(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			System.Collections.Generic.List<float> obj = (System.Collections.Generic.List<float>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<float>));
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.RemoveRange(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reverses either the whole list or count elements starting at an index. [1, 2, 3, 4, 5] with
	/// Reverse(1, 3) becomes [1, 4, 3, 2, 5].
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Reverse(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(System.Collections.Generic.List<float>)))
			{
				System.Collections.Generic.List<float> obj = (System.Collections.Generic.List<float>)LuaInterface.ToLua.ToObject(L, 1);
				obj.Reverse();
				return 0;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(System.Collections.Generic.List<float>), typeof(int), typeof(int)))
			{
				System.Collections.Generic.List<float> obj = (System.Collections.Generic.List<float>)LuaInterface.ToLua.ToObject(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				int arg1 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				obj.Reverse(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: System.Collections.Generic.List<float>.Reverse");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Four shapes: the default ordering, a Comparison, an IComparer, or an index and count with a
	/// comparer. With two arguments, the Comparison branch is tested first, and a raw Lua function
	/// is wrapped as a Comparison&lt;float&gt; that must return a negative, zero or positive
	/// number. The sort is not stable, so equal elements may change their relative order.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Sort(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(System.Collections.Generic.List<float>)))
			{
				System.Collections.Generic.List<float> obj = (System.Collections.Generic.List<float>)LuaInterface.ToLua.ToObject(L, 1);
				// The default float ordering places NaN before every other value.
				obj.Sort();
				return 0;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(System.Collections.Generic.List<float>), typeof(System.Comparison<float>)))
			{
				System.Collections.Generic.List<float> obj = (System.Collections.Generic.List<float>)LuaInterface.ToLua.ToObject(L, 1);
				System.Comparison<float> arg0 = null;
				LuaInterface.LuaTypes funcType = LuaInterface.LuaDLL.lua_type(L, 2);

				if (funcType != LuaInterface.LuaTypes.LUA_TFUNCTION)
				{
					arg0 = (System.Comparison<float>)LuaInterface.ToLua.ToObject(L, 2);
				}
				else
				{
					LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
					arg0 = DelegateFactory.CreateDelegate(typeof(System.Comparison<float>), func) as System.Comparison<float>;
				}

				obj.Sort(arg0);
				return 0;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(System.Collections.Generic.List<float>), typeof(System.Collections.Generic.IComparer<float>)))
			{
				System.Collections.Generic.List<float> obj = (System.Collections.Generic.List<float>)LuaInterface.ToLua.ToObject(L, 1);
				System.Collections.Generic.IComparer<float> arg0 = (System.Collections.Generic.IComparer<float>)LuaInterface.ToLua.ToObject(L, 2);
				obj.Sort(arg0);
				return 0;
			}
			else if (count == 4 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(System.Collections.Generic.List<float>), typeof(int), typeof(int), typeof(System.Collections.Generic.IComparer<float>)))
			{
				System.Collections.Generic.List<float> obj = (System.Collections.Generic.List<float>)LuaInterface.ToLua.ToObject(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				int arg1 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				System.Collections.Generic.IComparer<float> arg2 = (System.Collections.Generic.IComparer<float>)LuaInterface.ToLua.ToObject(L, 4);
				obj.Sort(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: System.Collections.Generic.List<float>.Sort");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Copies the elements into a new float[] of length Count, so later changes to the array do not
	/// reach the list.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ToArray(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Collections.Generic.List<float> obj = (System.Collections.Generic.List<float>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<float>));
			float[] o = obj.ToArray();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Shrinks Capacity to Count only when the list fills less than about 90 percent of its
	/// capacity. Otherwise the call leaves the list as it is.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int TrimExcess(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Collections.Generic.List<float> obj = (System.Collections.Generic.List<float>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<float>));
			obj.TrimExcess();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes true when the predicate accepts every element, and true for an empty list. Testing
	/// stops at the first element the predicate rejects.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int TrueForAll(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<float> obj = (System.Collections.Generic.List<float>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<float>));
			System.Predicate<float> arg0 = null;
			LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (System.Predicate<float>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Predicate<float>));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(System.Predicate<float>), func) as System.Predicate<float>;
			}

			bool o = obj.TrueForAll(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Explicit-method form of the indexer, registered as "get_Item". It behaves the same as
	/// _get_this, with the same truncation and range rules.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Item(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<float> obj = (System.Collections.Generic.List<float>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<float>));
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float o = obj[arg0];
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Explicit-method form of the indexer write, registered as "set_Item". It matches _set_this: a
	/// zero-based index, a float-narrowed value and no result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Item(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			System.Collections.Generic.List<float> obj = (System.Collections.Generic.List<float>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<float>));
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj[arg0] = arg1;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The __tostring metamethod. It has no try block and relies on ToObject and ToString. For a
	/// List&lt;float&gt;, ToString gives the type name, not the contents, and a null object pushes
	/// nil.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Lua_ToString(System.IntPtr L)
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
	/// Property accessors read the receiver with ToObject and a plain cast instead of CheckObject.
	/// A nil receiver leads to a NullReferenceException when the property is read. The catch then
	/// uses a readable nil-index message; otherwise it keeps the exception's own message.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Capacity(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Collections.Generic.List<float> obj = (System.Collections.Generic.List<float>)o;
			int ret = obj.Capacity;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index Capacity on a nil value");
		}
	}

	/// <summary>
	/// Pushes the number of elements, which never exceeds Capacity.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Count(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Collections.Generic.List<float> obj = (System.Collections.Generic.List<float>)o;
			int ret = obj.Count;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index Count on a nil value");
		}
	}

	/// <summary>
	/// Assigns a new capacity. A value below Count throws ArgumentOutOfRangeException: with Count
	/// 3, setting 2 fails, while setting 10 makes room for 10 elements.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Capacity(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Collections.Generic.List<float> obj = (System.Collections.Generic.List<float>)o;
			// The Lua number is truncated toward zero, so 10.9 sets a capacity of 10.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.Capacity = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index Capacity on a nil value");
		}
	}
}
