/// <summary>
/// Exposes Game.Brivotra.NxBasicWidget to Lua through tolua-style bindings, where Register records
/// each static callback under a Lua name in a class table. Each callback reads its arguments from
/// the Lua stack, starting at index 1, which holds the widget for method calls. It converts those
/// arguments to C# values, forwards them to the matching widget method and returns the number of
/// results it pushed. Wrong arguments raise Lua errors, and C# exceptions are caught and turned
/// into Lua errors, so a failing widget call shows up in Lua rather than escaping the callback.
/// Every RegFunction and RegVar call sits between BeginClass and EndClass, which places it in this
/// class's table.
/// </summary>
public class Game_Brivotra_NxBasicWidgetWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Passing NxWidget as the base type lets Lua reach members registered for NxWidget on
		// objects of this class as well.
		L.BeginClass(typeof(Game.Brivotra.NxBasicWidget), typeof(Game.Brivotra.NxWidget));
		L.RegFunction("Destroy", Destroy);
		L.RegFunction("Open", Open);
		L.RegFunction("Close", Close);
		L.RegFunction("SetPosition", SetPosition);
		L.RegFunction("SetRotation", SetRotation);
		L.RegFunction("EnableProcess", EnableProcess);
		L.RegFunction("OnProcess", OnProcess);
		L.RegFunction("OnRender", OnRender);
		L.RegFunction("AddClickTrigger", AddClickTrigger);
		L.RegFunction("AddAreaTrigger", AddAreaTrigger);
		L.RegFunction("RemoveClickTrigger", RemoveClickTrigger);
		L.RegFunction("SendNotification", SendNotification);
		L.RegFunction("HandleNotification", HandleNotification);
		// "New" is the Lua-side constructor, called as NxBasicWidget.New() with no arguments.
		L.RegFunction("New", _CreateGame_Brivotra_NxBasicWidget);
		L.RegFunction("__tostring", Lua_ToString);
		// Only a setter is registered, so Lua can assign onClickHandler but cannot read it back
		// through this binding.
		L.RegVar("onClickHandler", null, set_onClickHandler);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as a native LuaCSFunction callback, which ahead-of-time
	/// compiled platforms need in order to call it from unmanaged Lua code.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateGame_Brivotra_NxBasicWidget(System.IntPtr L)
	{
		try
		{
			// lua_gettop gives the argument count, and New is called with a dot, so no self is on
			// the stack and only an empty call is accepted.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Game.Brivotra.NxBasicWidget obj = new Game.Brivotra.NxBasicWidget();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// Any argument, as in New(1), makes the count 1 and raises a Lua error instead of
				// constructing a widget.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Game.Brivotra.NxBasicWidget.New");
			}
		}
		catch (System.Exception e)
		{
			// Turns a C# exception thrown by the constructor into a Lua error.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Destroy(System.IntPtr L)
	{
		try
		{
			// Exactly one argument is allowed: the widget itself, which the colon syntax
			// widget:Destroy() supplies at index 1. CheckArgsCount raises an error on any other
			// count, and CheckObject raises one if index 1 is not an NxBasicWidget.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Game.Brivotra.NxBasicWidget obj = (Game.Brivotra.NxBasicWidget)LuaInterface.ToLua.CheckObject(L, 1, typeof(Game.Brivotra.NxBasicWidget));
			obj.Destroy();
			// Returning 0 tells Lua that no result was pushed.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Open(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Game.Brivotra.NxBasicWidget obj = (Game.Brivotra.NxBasicWidget)LuaInterface.ToLua.CheckObject(L, 1, typeof(Game.Brivotra.NxBasicWidget));
			obj.Open();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Close(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Game.Brivotra.NxBasicWidget obj = (Game.Brivotra.NxBasicWidget)LuaInterface.ToLua.CheckObject(L, 1, typeof(Game.Brivotra.NxBasicWidget));
			obj.Close();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetPosition(System.IntPtr L)
	{
		try
		{
			// The overload is picked by stack size, self included: widget:SetPosition(x, y) gives
			// a count of 3 and widget:SetPosition(x, y, go) gives 4.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// CheckTypes tests every slot from index 1 onward before any value is read, which is
			// why the reads below can use the unchecked ToObject and lua_tonumber.
			if (count == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Game.Brivotra.NxBasicWidget), typeof(float), typeof(float)))
			{
				Game.Brivotra.NxBasicWidget obj = (Game.Brivotra.NxBasicWidget)LuaInterface.ToLua.ToObject(L, 1);
				// Lua numbers are doubles, so the cast narrows each coordinate to float precision.
				float arg0 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				float arg1 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				obj.SetPosition(arg0, arg1);
				return 0;
			}
			else if (count == 4 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Game.Brivotra.NxBasicWidget), typeof(float), typeof(float), typeof(UnityEngine.GameObject)))
			{
				Game.Brivotra.NxBasicWidget obj = (Game.Brivotra.NxBasicWidget)LuaInterface.ToLua.ToObject(L, 1);
				float arg0 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				float arg1 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				// The fourth slot has already passed the GameObject check, so the direct cast is
				// reached only with a matching value.
				UnityEngine.GameObject arg2 = (UnityEngine.GameObject)LuaInterface.ToLua.ToObject(L, 4);
				obj.SetPosition(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				// Any other count or mix of types, such as a string coordinate, ends here with a
				// Lua error that names the method.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Game.Brivotra.NxBasicWidget.SetPosition");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetRotation(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Game.Brivotra.NxBasicWidget obj = (Game.Brivotra.NxBasicWidget)LuaInterface.ToLua.CheckObject(L, 1, typeof(Game.Brivotra.NxBasicWidget));
			UnityEngine.Quaternion arg0 = LuaInterface.ToLua.ToQuaternion(L, 2);
			obj.SetRotation(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int EnableProcess(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Game.Brivotra.NxBasicWidget obj = (Game.Brivotra.NxBasicWidget)LuaInterface.ToLua.CheckObject(L, 1, typeof(Game.Brivotra.NxBasicWidget));
			// luaL_checkboolean raises a Lua error when argument 2 is not a boolean.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.EnableProcess(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnProcess(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			Game.Brivotra.NxBasicWidget obj = (Game.Brivotra.NxBasicWidget)LuaInterface.ToLua.CheckObject(L, 1, typeof(Game.Brivotra.NxBasicWidget));
			// Both values must be numbers and are narrowed from double to float before OnProcess
			// receives them, and OnRender below reads its arguments the same way.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.OnProcess(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnRender(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			Game.Brivotra.NxBasicWidget obj = (Game.Brivotra.NxBasicWidget)LuaInterface.ToLua.CheckObject(L, 1, typeof(Game.Brivotra.NxBasicWidget));
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.OnRender(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddClickTrigger(System.IntPtr L)
	{
		try
		{
			// Four stack slots are required: the widget, the UIWidget target, the handler and a
			// boolean flag.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			Game.Brivotra.NxBasicWidget obj = (Game.Brivotra.NxBasicWidget)LuaInterface.ToLua.CheckObject(L, 1, typeof(Game.Brivotra.NxBasicWidget));
			UIWidget arg0 = (UIWidget)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UIWidget));
			Game.Brivotra.UITriggerHandler arg1 = null;
			LuaInterface.LuaTypes funcType3 = LuaInterface.LuaDLL.lua_type(L, 3);

			// The handler slot accepts either a Lua function or an existing UITriggerHandler
			// object, and any other value fails CheckObject.
			if (funcType3 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				arg1 = (Game.Brivotra.UITriggerHandler)LuaInterface.ToLua.CheckObject(L, 3, typeof(Game.Brivotra.UITriggerHandler));
			}
			else
			{
				// DelegateFactory wraps the Lua function in a UITriggerHandler, so the widget can
				// invoke it like any C# delegate.
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 3);
				arg1 = DelegateFactory.CreateDelegate(typeof(Game.Brivotra.UITriggerHandler), func) as Game.Brivotra.UITriggerHandler;
			}

			bool arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
			obj.AddClickTrigger(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddAreaTrigger(System.IntPtr L)
	{
		try
		{
			// Seven slots are required: the widget, a GameObject, a Vector2, a pivot, a handler, a
			// boolean and a number.
			LuaInterface.ToLua.CheckArgsCount(L, 7);
			Game.Brivotra.NxBasicWidget obj = (Game.Brivotra.NxBasicWidget)LuaInterface.ToLua.CheckObject(L, 1, typeof(Game.Brivotra.NxBasicWidget));
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			UnityEngine.Vector2 arg1 = LuaInterface.ToLua.ToVector2(L, 3);
			// The pivot must arrive as a UIWidget.Pivot object, and CheckObject checks it like any
			// other object.
			UIWidget.Pivot arg2 = (UIWidget.Pivot)LuaInterface.ToLua.CheckObject(L, 4, typeof(UIWidget.Pivot));
			Game.Brivotra.UITriggerHandler arg3 = null;
			LuaInterface.LuaTypes funcType5 = LuaInterface.LuaDLL.lua_type(L, 5);

			if (funcType5 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				arg3 = (Game.Brivotra.UITriggerHandler)LuaInterface.ToLua.CheckObject(L, 5, typeof(Game.Brivotra.UITriggerHandler));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 5);
				arg3 = DelegateFactory.CreateDelegate(typeof(Game.Brivotra.UITriggerHandler), func) as Game.Brivotra.UITriggerHandler;
			}

			bool arg4 = LuaInterface.LuaDLL.luaL_checkboolean(L, 6);
			// The cast truncates toward zero, so 2.9 from Lua becomes 2 and -1.5 becomes -1.
			int arg5 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
			obj.AddAreaTrigger(arg0, arg1, arg2, arg3, arg4, arg5);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RemoveClickTrigger(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Both overloads take two slots, so the type at index 2 decides which one runs, with
			// GameObject tried first and UIWidget second.
			if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Game.Brivotra.NxBasicWidget), typeof(UnityEngine.GameObject)))
			{
				Game.Brivotra.NxBasicWidget obj = (Game.Brivotra.NxBasicWidget)LuaInterface.ToLua.ToObject(L, 1);
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.ToObject(L, 2);
				obj.RemoveClickTrigger(arg0);
				return 0;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Game.Brivotra.NxBasicWidget), typeof(UIWidget)))
			{
				Game.Brivotra.NxBasicWidget obj = (Game.Brivotra.NxBasicWidget)LuaInterface.ToLua.ToObject(L, 1);
				UIWidget arg0 = (UIWidget)LuaInterface.ToLua.ToObject(L, 2);
				obj.RemoveClickTrigger(arg0);
				return 0;
			}
			else
			{
				// A value of neither type, such as a number, raises a Lua error.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Game.Brivotra.NxBasicWidget.RemoveClickTrigger");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SendNotification(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			Game.Brivotra.NxBasicWidget obj = (Game.Brivotra.NxBasicWidget)LuaInterface.ToLua.CheckObject(L, 1, typeof(Game.Brivotra.NxBasicWidget));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// ToVarObject accepts a Lua value of any type for the middle argument, while slots 2
			// and 4 must hold strings.
			object arg1 = LuaInterface.ToLua.ToVarObject(L, 3);
			string arg2 = LuaInterface.ToLua.CheckString(L, 4);
			obj.SendNotification(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int HandleNotification(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Game.Brivotra.NxBasicWidget obj = (Game.Brivotra.NxBasicWidget)LuaInterface.ToLua.CheckObject(L, 1, typeof(Game.Brivotra.NxBasicWidget));
			// The notification must already be a C# INotification object, and any other value
			// fails CheckObject.
			PureMVC.Interfaces.INotification arg0 = (PureMVC.Interfaces.INotification)LuaInterface.ToLua.CheckObject(L, 2, typeof(PureMVC.Interfaces.INotification));
			obj.HandleNotification(arg0);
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
		// Returns exactly one result: the object's ToString text, or nil when index 1 yields no
		// object.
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
	static int set_onClickHandler(System.IntPtr L)
	{
		// o is declared outside the try so that the catch block can tell whether self was nil.
		object o = null;

		try
		{
			// The assignment widget.onClickHandler = f puts the widget at index 1 and the new
			// value at index 2.
			o = LuaInterface.ToLua.ToObject(L, 1);
			Game.Brivotra.NxBasicWidget obj = (Game.Brivotra.NxBasicWidget)o;
			Game.Brivotra.UITriggerHandler arg0 = null;
			LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

			// As in AddClickTrigger, a Lua function gets wrapped in a delegate, and any other
			// value must already be a UITriggerHandler.
			if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (Game.Brivotra.UITriggerHandler)LuaInterface.ToLua.CheckObject(L, 2, typeof(Game.Brivotra.UITriggerHandler));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(Game.Brivotra.UITriggerHandler), func) as Game.Brivotra.UITriggerHandler;
			}

			// If index 1 was nil, obj is null and this assignment throws, and the catch below
			// reports the error.
			obj.onClickHandler = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			// With a nil self, the message becomes "attempt to index onClickHandler on a nil
			// value", in the style of Lua's own index errors; otherwise the exception's message is
			// kept.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onClickHandler on a nil value" : e.Message);
		}
	}
}
