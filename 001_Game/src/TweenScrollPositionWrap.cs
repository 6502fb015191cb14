/// <summary>
/// Exposes TweenScrollPosition to Lua scripts through the ToLua binding layer. Register runs while
/// the Lua state is being set up. It declares the class as a child of UITweener and maps each
/// Lua-visible name to one of the static callbacks below. Each callback reads its arguments from
/// 1-based Lua stack slots, calls into the C# object, pushes any results and returns how many
/// values it pushed. Exceptions thrown inside a callback are caught and handed to toluaL_exception,
/// so they surface in Lua as errors rather than escaping into native code.
/// </summary>
public class TweenScrollPositionWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Passing UITweener as the base lets Lua find inherited tweener members through this
		// class's metatable; BeginClass and EndClass must bracket every registration for the
		// class.
		L.BeginClass(typeof(TweenScrollPosition), typeof(UITweener));
		L.RegFunction("Begin", Begin);
		L.RegFunction("SetStartToCurrentValue", SetStartToCurrentValue);
		L.RegFunction("SetEndToCurrentValue", SetEndToCurrentValue);
		// Mapping __eq makes Lua's == between two of these objects use UnityEngine.Object equality
		// instead of comparing the Lua userdata.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", Lua_ToString);
		L.RegVar("from", get_from, set_from);
		L.RegVar("to", get_to, set_to);
		// A null setter makes cachedWidget read-only from Lua.
		L.RegVar("cachedWidget", get_cachedWidget, null);
		L.RegVar("fillAmount", get_fillAmount, set_fillAmount);
		L.RegVar("value", get_value, set_value);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as callable from native code, which AOT-compiled platforms
	/// need before Lua can invoke a static C# function.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Begin(System.IntPtr L)
	{
		try
		{
			// Exactly three arguments are required: Begin(go, 0.5, v) passes, while leaving out
			// the vector fails here before any tween code runs.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			// luaL_checknumber raises a Lua error for a non-number, and the double it returns is
			// narrowed to float.
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Vector2 arg2 = LuaInterface.ToLua.ToVector2(L, 3);
			TweenScrollPosition o = TweenScrollPosition.Begin(arg0, arg1, arg2);
			LuaInterface.ToLua.Push(L, o);
			// One result is pushed, the TweenScrollPosition returned by Begin, so Lua receives it
			// as the call's value.
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetStartToCurrentValue(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// Slot 1 holds self, so Lua calls this with colon syntax, as
			// tween:SetStartToCurrentValue(); CheckObject rejects anything that is not a
			// TweenScrollPosition.
			TweenScrollPosition obj = (TweenScrollPosition)LuaInterface.ToLua.CheckObject(L, 1, typeof(TweenScrollPosition));
			obj.SetStartToCurrentValue();
			// Nothing is pushed, so the Lua call returns no values.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetEndToCurrentValue(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			TweenScrollPosition obj = (TweenScrollPosition)LuaInterface.ToLua.CheckObject(L, 1, typeof(TweenScrollPosition));
			obj.SetEndToCurrentValue();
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
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check, so a value that is not a UnityEngine.Object makes the
			// cast throw into the catch below.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// This is UnityEngine.Object's == operator, so an object Unity has destroyed compares
			// equal to a null reference.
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
		// There is no try block here; a null object pushes nil instead of a string.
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
	static int get_from(System.IntPtr L)
	{
		object obj = null;

		try
		{
			// No argument count or type check is made: a wrong type throws InvalidCastException on
			// the cast, and a nil self casts to null so the member access throws.
			obj = LuaInterface.ToLua.ToObject(L, 1);
			TweenScrollPosition o = (TweenScrollPosition)obj;
			// Vector2 is a struct, so Lua receives a copy; to move the tween, Lua must assign a
			// whole vector back through set_from.
			UnityEngine.Vector2 ret = o.from;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// When slot 1 held nil, the exception text is replaced by a Lua-style index error;
			// otherwise the exception's own message is reported.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index from on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_to(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			TweenScrollPosition o = (TweenScrollPosition)obj;
			UnityEngine.Vector2 ret = o.to;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index to on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_cachedWidget(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			TweenScrollPosition o = (TweenScrollPosition)obj;
			// cachedWidget is typed UIPanel here, so Lua receives the panel object, not a Vector2.
			UIPanel ret = o.cachedWidget;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index cachedWidget on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_fillAmount(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			TweenScrollPosition o = (TweenScrollPosition)obj;
			// fillAmount is read as a Vector2 like from and to, so Lua gets and sets it as a
			// two-component vector.
			UnityEngine.Vector2 ret = o.fillAmount;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index fillAmount on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_value(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			TweenScrollPosition o = (TweenScrollPosition)obj;
			UnityEngine.Vector2 ret = o.value;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index value on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_from(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			TweenScrollPosition o = (TweenScrollPosition)obj;
			// Slot 2 holds the assigned value, because Lua's obj.from = v calls this setter with
			// the object first and then the value.
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
			o.from = arg0;
			// Setters push nothing and return zero.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index from on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_to(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			TweenScrollPosition o = (TweenScrollPosition)obj;
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
			o.to = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index to on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_fillAmount(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			TweenScrollPosition o = (TweenScrollPosition)obj;
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
			o.fillAmount = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index fillAmount on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_value(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			TweenScrollPosition o = (TweenScrollPosition)obj;
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
			o.value = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			// The same nil check as in the getters applies, so assigning value through a nil
			// reference reports an index error naming value.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index value on a nil value" : e.Message);
		}
	}
}
