/// <summary>
/// Lets Lua scripts drive TweenBezier components through the ToLua binding layer. Register declares
/// the class, with MonoBehaviour as its base, and maps each Lua-visible name to a static callback.
/// Each callback gets the raw Lua state pointer and reads the target object from stack slot 1 and
/// any new value from slot 2. It then reads or writes the matching TweenBezier member and returns
/// how many values it pushed back to Lua. Callbacks that wrap their body in try turn managed
/// exceptions into Lua errors through toluaL_exception, and Register must run on a state before Lua
/// code can use any of these names.
/// </summary>
public class TweenBezierWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Every RegFunction and RegVar issued between BeginClass and the matching EndClass is
		// attached to TweenBezier.
		L.BeginClass(typeof(TweenBezier), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("ResetToBeginning", new LuaInterface.LuaCSFunction(ResetToBeginning));
		L.RegFunction("Play", new LuaInterface.LuaCSFunction(Play));
		// Binding __eq makes Lua's == operator on two TweenBezier userdata values call op_Equality
		// instead of comparing userdata identity.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		// Lua's tostring and print go through __tostring, so they show the C# ToString text.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(Lua_ToString));
		// RegVar pairs a getter with a setter: reading obj.from in Lua calls get_from, and
		// assigning obj.from calls set_from.
		L.RegVar("from", new LuaInterface.LuaCSFunction(get_from), new LuaInterface.LuaCSFunction(set_from));
		L.RegVar("to", new LuaInterface.LuaCSFunction(get_to), new LuaInterface.LuaCSFunction(set_to));
		L.RegVar("duration", new LuaInterface.LuaCSFunction(get_duration), new LuaInterface.LuaCSFunction(set_duration));
		L.RegVar("TweenStyle", new LuaInterface.LuaCSFunction(get_TweenStyle), new LuaInterface.LuaCSFunction(set_TweenStyle));
		// The Lua name matches the C# member's spelling, so Lua scripts must write BesizerType
		// exactly as registered here.
		L.RegVar("BesizerType", new LuaInterface.LuaCSFunction(get_BesizerType), new LuaInterface.LuaCSFunction(set_BesizerType));
		L.RegVar("ControlPoint1", new LuaInterface.LuaCSFunction(get_ControlPoint1), new LuaInterface.LuaCSFunction(set_ControlPoint1));
		L.RegVar("ControlPoint2", new LuaInterface.LuaCSFunction(get_ControlPoint2), new LuaInterface.LuaCSFunction(set_ControlPoint2));
		L.RegVar("TweenOnStart", new LuaInterface.LuaCSFunction(get_TweenOnStart), new LuaInterface.LuaCSFunction(set_TweenOnStart));
		L.RegVar("WorldPosition", new LuaInterface.LuaCSFunction(get_WorldPosition), new LuaInterface.LuaCSFunction(set_WorldPosition));
		L.RegVar("onTweenEnd", new LuaInterface.LuaCSFunction(get_onTweenEnd), new LuaInterface.LuaCSFunction(set_onTweenEnd));
		// EndClass closes the block opened by BeginClass, so the two calls must stay paired.
		L.EndClass();
	}

	/// <summary>
	/// This attribute lets native Lua code call back into this static method on ahead-of-time
	/// compiled platforms such as IL2CPP.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ResetToBeginning(System.IntPtr L)
	{
		try
		{
			// The call must carry exactly one argument, the instance passed by a colon call such
			// as tween:ResetToBeginning(); any other count raises a Lua error.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckObject raises a type error for anything that is not a TweenBezier, unlike the
			// property getters, which cast without checking.
			TweenBezier obj = (TweenBezier)LuaInterface.ToLua.CheckObject(L, 1, typeof(TweenBezier));
			obj.ResetToBeginning();
			// Zero is the number of results pushed onto the Lua stack.
			return 0;
		}
		catch(System.Exception e)
		{
			// The exception becomes a Lua error, and the value toluaL_exception returns is passed
			// straight back to Lua.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Play(System.IntPtr L)
	{
		try
		{
			// Play uses the same one-argument check and typed lookup as ResetToBeginning.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			TweenBezier obj = (TweenBezier)LuaInterface.ToLua.CheckObject(L, 1, typeof(TweenBezier));
			obj.Play();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check, so an operand that is not a UnityEngine.Object fails
			// the cast and is reported as a Lua error through the catch block.
			UnityEngine.Object obj1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object obj2 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// UnityEngine.Object's overloaded == compares the underlying engine objects, so a
			// destroyed component compares equal to a null operand.
			bool o = obj1 == obj2;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			// One boolean result is left on the stack.
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Lua_ToString(System.IntPtr L)
	{
		// This callback has no try block, and any wrapped object is accepted in slot 1.
		object obj = LuaInterface.ToLua.ToObject(L, 1);
		
		if (obj != null)
		{
			LuaInterface.LuaDLL.lua_pushstring(L, obj.ToString());
		}
		else
		{
			// When slot 1 holds no C# object, for example nil, the result is nil rather than an
			// error.
			LuaInterface.LuaDLL.lua_pushnil(L);
		}
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_from(System.IntPtr L)
	{
		// o is declared outside the try block so the catch can tell a nil receiver apart from
		// other failures.
		object o = null;
		try
		{
			// ToObject is untyped, so a non-TweenBezier receiver makes the next cast throw
			// InvalidCastException.
			o = LuaInterface.ToLua.ToObject(L, 1);
			TweenBezier obj = (TweenBezier)o;
			// Vector3 is a struct, so Lua receives a copy. Changing its fields in Lua does not
			// affect the tween until the vector is assigned back through set_from.
			UnityEngine.Vector3 ret = obj.from;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			// A nil receiver is reported with Lua's usual "attempt to index" wording; every other
			// failure keeps the exception's own message.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index from on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_to(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			TweenBezier obj = (TweenBezier)o;
			UnityEngine.Vector3 ret = obj.to;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index to on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_duration(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			TweenBezier obj = (TweenBezier)o;
			float ret = obj.duration;
			// The float is widened to a Lua number, which is a double.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index duration on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_TweenStyle(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			TweenBezier obj = (TweenBezier)o;
			TweenBezier.Style ret = obj.TweenStyle;
			// The enum goes through ToLua.Push, and set_TweenStyle reads the value back with
			// CheckObject against TweenBezier.Style, so a value read here can be assigned back
			// unchanged.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index TweenStyle on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_BesizerType(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			TweenBezier obj = (TweenBezier)o;
			// BesizerType holds a TweenBezier.Method value, read through the same enum push as
			// TweenStyle.
			TweenBezier.Method ret = obj.BesizerType;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index BesizerType on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_ControlPoint1(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			TweenBezier obj = (TweenBezier)o;
			UnityEngine.Vector3 ret = obj.ControlPoint1;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ControlPoint1 on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_ControlPoint2(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			TweenBezier obj = (TweenBezier)o;
			UnityEngine.Vector3 ret = obj.ControlPoint2;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ControlPoint2 on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_TweenOnStart(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			TweenBezier obj = (TweenBezier)o;
			bool ret = obj.TweenOnStart;
			// The flag reaches Lua as a native boolean, not a wrapped object.
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index TweenOnStart on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_WorldPosition(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			TweenBezier obj = (TweenBezier)o;
			bool ret = obj.WorldPosition;
			// WorldPosition is pushed as a plain Lua boolean, the same way as TweenOnStart.
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index WorldPosition on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_onTweenEnd(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			TweenBezier obj = (TweenBezier)o;
			System.Action ret = obj.onTweenEnd;
			// The delegate currently stored on the component is pushed as it is, so Lua sees the
			// same handler that set_onTweenEnd assigned.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onTweenEnd on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_from(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			TweenBezier obj = (TweenBezier)o;
			// ToVector3 converts the Lua value in slot 2 into a Vector3, and the whole vector
			// replaces the old one.
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.from = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index from on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_to(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			TweenBezier obj = (TweenBezier)o;
			// The end point is replaced as a whole vector, just like from.
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.to = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index to on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_duration(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			TweenBezier obj = (TweenBezier)o;
			// luaL_checknumber raises a Lua error for a non-number. The resulting double is
			// narrowed to float, so 0.1 is stored as the nearest float, about 0.100000001.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.duration = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index duration on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_TweenStyle(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			TweenBezier obj = (TweenBezier)o;
			// CheckObject accepts only a TweenBezier.Style value and raises a type error for
			// anything else.
			TweenBezier.Style arg0 = (TweenBezier.Style)LuaInterface.ToLua.CheckObject(L, 2, typeof(TweenBezier.Style));
			obj.TweenStyle = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index TweenStyle on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_BesizerType(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			TweenBezier obj = (TweenBezier)o;
			// As with TweenStyle, only a TweenBezier.Method value passes CheckObject.
			TweenBezier.Method arg0 = (TweenBezier.Method)LuaInterface.ToLua.CheckObject(L, 2, typeof(TweenBezier.Method));
			obj.BesizerType = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index BesizerType on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_ControlPoint1(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			TweenBezier obj = (TweenBezier)o;
			// Both control points are replaced as whole Vector3 values read from slot 2.
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.ControlPoint1 = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ControlPoint1 on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_ControlPoint2(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			TweenBezier obj = (TweenBezier)o;
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.ControlPoint2 = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ControlPoint2 on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_TweenOnStart(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			TweenBezier obj = (TweenBezier)o;
			// luaL_checkboolean raises a Lua error unless slot 2 holds a boolean.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.TweenOnStart = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index TweenOnStart on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_WorldPosition(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			TweenBezier obj = (TweenBezier)o;
			// WorldPosition takes its new value through the same boolean check as TweenOnStart.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.WorldPosition = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index WorldPosition on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_onTweenEnd(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			TweenBezier obj = (TweenBezier)o;
			System.Action arg0 = null;
			// The Lua type of slot 2 decides how the handler is built: a Lua function is wrapped,
			// and anything else must already convert to System.Action.
			LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);
			
			if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				 // A value that is not a Lua function is accepted only if CheckObject can convert
				 // it to System.Action.
				 arg0 = (System.Action)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Action));
			}
			else
			{
				// The Lua function is held as a LuaFunction reference, and DelegateFactory builds
				// an Action around it that calls back into Lua each time it is invoked.
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(System.Action), func) as System.Action;
			}
			
			// Plain assignment replaces any handler already stored; earlier delegates are not
			// combined with the new one.
			obj.onTweenEnd = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			// Failures use the same nil-receiver message rule as the getters.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onTweenEnd on a nil value" : e.Message);
		}
	}
}
