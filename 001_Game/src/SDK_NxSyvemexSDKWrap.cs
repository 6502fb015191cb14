/*
 * Exposes SDK.NxSyvemexSDK to Lua scripts through ToLua. Register maps each Lua-visible name to a
 * static callback. Each callback takes its arguments from the Lua stack, with the instance as
 * argument 1 and any value to assign as argument 2. It reads or writes the matching member on the
 * C# object, pushes any result and returns how many values it pushed. Exceptions are caught and
 * handed to toluaL_exception, which turns them into Lua errors. Callback setters accept either a
 * plain Lua function, which is wrapped in a delegate, or an existing delegate object.
 */
using System;
using LuaInterface;

public class SDK_NxSyvemexSDKWrap
{
	/// <summary>
	/// Binds SDK.NxSyvemexSDK into the given Lua state. It must run before any script touches the
	/// class, or scripts see no such global.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Registrations between BeginClass and EndClass attach to this type. Passing MonoBehaviour
		// as the base lets Lua lookups that find no name here fall through to the base class
		// bindings.
		L.BeginClass(typeof(SDK.NxSyvemexSDK), typeof(UnityEngine.MonoBehaviour), null);
		// Registered as a method, so scripts call it with colon syntax (obj:Init()), which passes
		// the instance as the single argument that Init checks for.
		L.RegFunction("Init", Init);
		// Lua consults __eq when comparing two of these userdata with ==. Without it, that
		// comparison would not go through Unity's equality operator.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", Lua_ToString);
		// RegVar makes the name behave like a field. Reading obj.onInitSuccess calls the getter
		// and assigning to it calls the setter. The remaining event and string members follow the
		// same pattern.
		L.RegVar("onInitSuccess", get_onInitSuccess, set_onInitSuccess);
		L.RegVar("onInitFailed", get_onInitFailed, set_onInitFailed);
		L.RegVar("onLoginSuccess", get_onLoginSuccess, set_onLoginSuccess);
		L.RegVar("onLoginFailed", get_onLoginFailed, set_onLoginFailed);
		L.RegVar("onLogout", get_onLogout, set_onLogout);
		L.RegVar("onSetRoleInfo", get_onSetRoleInfo, set_onSetRoleInfo);
		L.RegVar("onPay", get_onPay, set_onPay);
		L.RegVar("onInvokeMethod", get_onInvokeMethod, set_onInvokeMethod);
		L.RegVar("onMobileVerifySuccess", get_onMobileVerifySuccess, set_onMobileVerifySuccess);
		L.RegVar("onMobileVerifyFailed", get_onMobileVerifyFailed, set_onMobileVerifyFailed);
		L.RegVar("account", get_account, set_account);
		L.RegVar("accId", get_accId, set_accId);
		L.RegVar("token", get_token, set_token);
		L.RegVar("initJsParam", get_initJsParam, set_initJsParam);
		// No setter is passed for this name or the two after it, so Lua can read these values but
		// has no setter to call when assigning them.
		L.RegVar("isInit", get_isInit, null);
		L.RegVar("isLogin", get_isLogin, null);
		// Instance is bound to a getter that never looks at argument 1, so scripts can read it
		// from the class table without holding an instance first.
		L.RegVar("Instance", get_Instance, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		try
		{
			// Exactly one argument, the instance, is required. Calling Init with dot syntax and no
			// self fails this count check before anything is touched.
			ToLua.CheckArgsCount(L, 1);
			// CheckObject checks the type as well as reading the value, so a non-NxSyvemexSDK
			// userdata raises an error here instead of a bad cast later.
			SDK.NxSyvemexSDK obj = (SDK.NxSyvemexSDK)ToLua.CheckObject(L, 1, typeof(SDK.NxSyvemexSDK));
			obj.Init();
			// Zero means nothing was pushed, so the Lua call returns no values.
			return 0;
		}
		catch(Exception e)
		{
			// The return value of toluaL_exception is returned straight back to Lua, which raises
			// the C# exception there as a Lua error.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check. If either side is not a UnityEngine.Object, the cast
			// throws and the catch below reports it.
			UnityEngine.Object lhs = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object rhs = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This uses UnityEngine.Object's overloaded ==, not reference equality, so an object
			// that Unity has destroyed compares as equal to null.
			bool o = lhs==rhs;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_ToString(IntPtr L)
	{
		// No try/catch is needed here: a null object is handled by the branch below rather than by
		// calling ToString on it.
		object obj = ToLua.ToObject(L, 1);
		if (obj != null)
		{
			LuaDLL.lua_pushstring(L, obj.ToString());
		}
		else
		{
			LuaDLL.lua_pushnil(L);
		}
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onInitSuccess(IntPtr L)
	{
		// o is declared outside the try so the catch can tell a nil instance apart from other
		// failures and choose the error message.
		object o = null;
		try
		{
			// Argument 1 is the instance being indexed. ToObject yields null when that slot holds
			// nil.
			o = ToLua.ToObject(L, 1);
			// Casting a null o succeeds, so a nil instance first fails on the member read on the
			// next line. The catch then reports the clearer "attempt to index" message instead of
			// a NullReferenceException.
			SDK.NxSyvemexSDK obj = (SDK.NxSyvemexSDK)o;
			SDK.OnSDKBackVoid ret = obj.onInitSuccess;
			// One value, the current delegate, is pushed, hence the return of 1 below.
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			// When o is non-null, the exception's own message is kept. An instance of the wrong
			// type therefore surfaces as the cast's message.
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onInitSuccess on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onInitFailed(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			SDK.NxSyvemexSDK obj = (SDK.NxSyvemexSDK)o;
			// The failure callbacks use OnSDKBackString while the success callbacks use
			// OnSDKBackVoid. The local's type has to match the field's delegate type for this
			// assignment to compile.
			SDK.OnSDKBackString ret = obj.onInitFailed;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onInitFailed on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onLoginSuccess(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			SDK.NxSyvemexSDK obj = (SDK.NxSyvemexSDK)o;
			// Same shape as the init getters. Only the member read and the message text change
			// from one getter to the next.
			SDK.OnSDKBackVoid ret = obj.onLoginSuccess;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onLoginSuccess on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onLoginFailed(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			SDK.NxSyvemexSDK obj = (SDK.NxSyvemexSDK)o;
			// onLoginFailed is typed OnSDKBackString, matching its setter below, which must build
			// the same delegate type.
			SDK.OnSDKBackString ret = obj.onLoginFailed;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onLoginFailed on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onLogout(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			SDK.NxSyvemexSDK obj = (SDK.NxSyvemexSDK)o;
			// onLogout is typed OnSDKBackVoid, as are the init and login success callbacks.
			SDK.OnSDKBackVoid ret = obj.onLogout;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onLogout on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onSetRoleInfo(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			SDK.NxSyvemexSDK obj = (SDK.NxSyvemexSDK)o;
			// onSetRoleInfo shares the OnSDKBackVoid type with the other no-payload callbacks.
			SDK.OnSDKBackVoid ret = obj.onSetRoleInfo;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onSetRoleInfo on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onPay(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			SDK.NxSyvemexSDK obj = (SDK.NxSyvemexSDK)o;
			// onPay is the only member here typed OnSDKBackBoolString. Its setter has to pass that
			// type to DelegateFactory, not one of the two shared types.
			SDK.OnSDKBackBoolString ret = obj.onPay;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onPay on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onInvokeMethod(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			SDK.NxSyvemexSDK obj = (SDK.NxSyvemexSDK)o;
			// onInvokeMethod reads back as whatever delegate was last assigned, including a
			// wrapper created from a Lua function by its setter.
			SDK.OnSDKBackString ret = obj.onInvokeMethod;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onInvokeMethod on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onMobileVerifySuccess(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			SDK.NxSyvemexSDK obj = (SDK.NxSyvemexSDK)o;
			// The mobile-verify success callback is an OnSDKBackString, unlike the OnSDKBackVoid
			// used by the init and login success callbacks.
			SDK.OnSDKBackString ret = obj.onMobileVerifySuccess;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onMobileVerifySuccess on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onMobileVerifyFailed(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			SDK.NxSyvemexSDK obj = (SDK.NxSyvemexSDK)o;
			// Same OnSDKBackString type as onMobileVerifySuccess, so the two setters share the
			// same conversion code.
			SDK.OnSDKBackString ret = obj.onMobileVerifyFailed;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onMobileVerifyFailed on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_account(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			SDK.NxSyvemexSDK obj = (SDK.NxSyvemexSDK)o;
			string ret = obj.account;
			// Plain strings skip the ToLua.Push path used for delegates and go straight onto the
			// stack as Lua strings.
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index account on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_accId(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			SDK.NxSyvemexSDK obj = (SDK.NxSyvemexSDK)o;
			// accId is read and pushed the same way as account.
			string ret = obj.accId;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index accId on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_token(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			SDK.NxSyvemexSDK obj = (SDK.NxSyvemexSDK)o;
			// token is read and pushed the same way as account.
			string ret = obj.token;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index token on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_initJsParam(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			SDK.NxSyvemexSDK obj = (SDK.NxSyvemexSDK)o;
			// initJsParam is read and pushed the same way as account.
			string ret = obj.initJsParam;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index initJsParam on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isInit(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			SDK.NxSyvemexSDK obj = (SDK.NxSyvemexSDK)o;
			bool ret = obj.isInit;
			// The C# bool becomes a Lua boolean, so scripts can test it directly in an if
			// condition.
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index isInit on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isLogin(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			SDK.NxSyvemexSDK obj = (SDK.NxSyvemexSDK)o;
			// isLogin has no setter registered, so this getter is the only way Lua reaches it.
			bool ret = obj.isLogin;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index isLogin on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		try
		{
			// The static property is read on every access, so Lua always gets whatever Instance
			// currently returns rather than a value captured at registration.
			ToLua.Push(L, SDK.NxSyvemexSDK.Instance);
			return 1;
		}
		catch(Exception e)
		{
			// No self is involved here, so there is no nil-instance message to choose and the
			// plain exception form is used.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onInitSuccess(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			SDK.NxSyvemexSDK obj = (SDK.NxSyvemexSDK)o;
			// arg0 starts as null and is set on one of the two branches below before it is stored.
			SDK.OnSDKBackVoid arg0 = null;
			// The Lua type of argument 2 decides how the value is turned into a delegate.
			LuaTypes types = LuaDLL.lua_type(L, 2);
			if (types != LuaTypes.LUA_TFUNCTION)
			{
				// A value that is not a Lua function is checked against the delegate type. A
				// delegate previously read through the getter can be assigned back this way, while
				// an unrelated value raises an error.
				arg0 = (SDK.OnSDKBackVoid)ToLua.CheckObject(L, 2, typeof(SDK.OnSDKBackVoid));
			}
			else
			{
				// A Lua function is wrapped in a LuaFunction reference so C# can call it later.
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				// DelegateFactory builds an OnSDKBackVoid that invokes the Lua function. The `as`
				// cast gives null if the factory returns some other type.
				arg0 = DelegateFactory.CreateDelegate(typeof(SDK.OnSDKBackVoid), func) as SDK.OnSDKBackVoid;
			}
			// This is a plain assignment, not a combine, so it replaces any handler set earlier,
			// whether from C# or Lua.
			obj.onInitSuccess = arg0;
			// A setter leaves nothing on the stack for Lua, so it returns 0.
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onInitSuccess on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onInitFailed(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			SDK.NxSyvemexSDK obj = (SDK.NxSyvemexSDK)o;
			SDK.OnSDKBackString arg0 = null;
			LuaTypes types = LuaDLL.lua_type(L, 2);
			if (types != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (SDK.OnSDKBackString)ToLua.CheckObject(L, 2, typeof(SDK.OnSDKBackString));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				// Here the factory is asked for OnSDKBackString, so the Lua function receives the
				// string argument that this delegate type carries.
				arg0 = DelegateFactory.CreateDelegate(typeof(SDK.OnSDKBackString), func) as SDK.OnSDKBackString;
			}
			obj.onInitFailed = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onInitFailed on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onLoginSuccess(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			SDK.NxSyvemexSDK obj = (SDK.NxSyvemexSDK)o;
			SDK.OnSDKBackVoid arg0 = null;
			LuaTypes types = LuaDLL.lua_type(L, 2);
			if (types != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (SDK.OnSDKBackVoid)ToLua.CheckObject(L, 2, typeof(SDK.OnSDKBackVoid));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				// Same wrapping as onInitSuccess, because onLoginSuccess is also an OnSDKBackVoid.
				arg0 = DelegateFactory.CreateDelegate(typeof(SDK.OnSDKBackVoid), func) as SDK.OnSDKBackVoid;
			}
			obj.onLoginSuccess = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onLoginSuccess on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onLoginFailed(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			SDK.NxSyvemexSDK obj = (SDK.NxSyvemexSDK)o;
			SDK.OnSDKBackString arg0 = null;
			LuaTypes types = LuaDLL.lua_type(L, 2);
			if (types != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (SDK.OnSDKBackString)ToLua.CheckObject(L, 2, typeof(SDK.OnSDKBackString));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(SDK.OnSDKBackString), func) as SDK.OnSDKBackString;
			}
			// Assigning here overwrites the previous login-failure handler.
			obj.onLoginFailed = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onLoginFailed on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onLogout(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			SDK.NxSyvemexSDK obj = (SDK.NxSyvemexSDK)o;
			SDK.OnSDKBackVoid arg0 = null;
			LuaTypes types = LuaDLL.lua_type(L, 2);
			if (types != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (SDK.OnSDKBackVoid)ToLua.CheckObject(L, 2, typeof(SDK.OnSDKBackVoid));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(SDK.OnSDKBackVoid), func) as SDK.OnSDKBackVoid;
			}
			// Like the other setters, this replaces rather than adds to the existing onLogout
			// handler.
			obj.onLogout = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onLogout on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onSetRoleInfo(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			SDK.NxSyvemexSDK obj = (SDK.NxSyvemexSDK)o;
			SDK.OnSDKBackVoid arg0 = null;
			LuaTypes types = LuaDLL.lua_type(L, 2);
			if (types != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (SDK.OnSDKBackVoid)ToLua.CheckObject(L, 2, typeof(SDK.OnSDKBackVoid));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(SDK.OnSDKBackVoid), func) as SDK.OnSDKBackVoid;
			}
			// onSetRoleInfo is stored only after the argument has been converted. A conversion
			// error leaves the old handler in place, because the exception is thrown before this
			// line.
			obj.onSetRoleInfo = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onSetRoleInfo on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onPay(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			SDK.NxSyvemexSDK obj = (SDK.NxSyvemexSDK)o;
			SDK.OnSDKBackBoolString arg0 = null;
			LuaTypes types = LuaDLL.lua_type(L, 2);
			if (types != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (SDK.OnSDKBackBoolString)ToLua.CheckObject(L, 2, typeof(SDK.OnSDKBackBoolString));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				// The requested type must be OnSDKBackBoolString to match onPay. The `as` cast
				// would yield null for a delegate of any other type.
				arg0 = DelegateFactory.CreateDelegate(typeof(SDK.OnSDKBackBoolString), func) as SDK.OnSDKBackBoolString;
			}
			obj.onPay = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onPay on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onInvokeMethod(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			SDK.NxSyvemexSDK obj = (SDK.NxSyvemexSDK)o;
			SDK.OnSDKBackString arg0 = null;
			LuaTypes types = LuaDLL.lua_type(L, 2);
			if (types != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (SDK.OnSDKBackString)ToLua.CheckObject(L, 2, typeof(SDK.OnSDKBackString));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(SDK.OnSDKBackString), func) as SDK.OnSDKBackString;
			}
			// Setting onInvokeMethod replaces the previous delegate outright.
			obj.onInvokeMethod = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onInvokeMethod on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onMobileVerifySuccess(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			SDK.NxSyvemexSDK obj = (SDK.NxSyvemexSDK)o;
			SDK.OnSDKBackString arg0 = null;
			LuaTypes types = LuaDLL.lua_type(L, 2);
			if (types != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (SDK.OnSDKBackString)ToLua.CheckObject(L, 2, typeof(SDK.OnSDKBackString));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(SDK.OnSDKBackString), func) as SDK.OnSDKBackString;
			}
			// Assigned only once the argument has been converted to an OnSDKBackString.
			obj.onMobileVerifySuccess = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onMobileVerifySuccess on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onMobileVerifyFailed(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			SDK.NxSyvemexSDK obj = (SDK.NxSyvemexSDK)o;
			SDK.OnSDKBackString arg0 = null;
			LuaTypes types = LuaDLL.lua_type(L, 2);
			if (types != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (SDK.OnSDKBackString)ToLua.CheckObject(L, 2, typeof(SDK.OnSDKBackString));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(SDK.OnSDKBackString), func) as SDK.OnSDKBackString;
			}
			// A failed conversion never reaches this assignment, so the old onMobileVerifyFailed
			// value is kept.
			obj.onMobileVerifyFailed = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onMobileVerifyFailed on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_account(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			SDK.NxSyvemexSDK obj = (SDK.NxSyvemexSDK)o;
			// CheckString raises a Lua error when argument 2 cannot be read as a string, so
			// account is left unchanged in that case.
			string arg0 = ToLua.CheckString(L, 2);
			obj.account = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index account on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_accId(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			SDK.NxSyvemexSDK obj = (SDK.NxSyvemexSDK)o;
			string arg0 = ToLua.CheckString(L, 2);
			// accId is set the same way as account, and is also left unchanged if the string check
			// fails.
			obj.accId = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index accId on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_token(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			SDK.NxSyvemexSDK obj = (SDK.NxSyvemexSDK)o;
			string arg0 = ToLua.CheckString(L, 2);
			// token is set the same way as account, through the same string check.
			obj.token = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index token on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_initJsParam(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			SDK.NxSyvemexSDK obj = (SDK.NxSyvemexSDK)o;
			string arg0 = ToLua.CheckString(L, 2);
			// initJsParam is set the same way as account, through the same string check.
			obj.initJsParam = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index initJsParam on a nil value" : e.Message);
		}
	}
}
