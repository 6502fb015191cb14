/*
 * Exposes the SDK.NxSDKInterface singleton to Lua through ToLua by registering a class table whose
 * entries are static callbacks in this wrapper. Register must run against the LuaState before Lua
 * scripts use the class; it binds each Lua name to one of the static methods below and exposes the
 * Instance property as read-only. Each method callback reads the target object from stack slot 1
 * (the receiver of a colon call), reads any further string arguments from slots 2 and up, forwards
 * them to the matching C# method, and returns how many values it pushed back onto the Lua stack.
 */
using System;

public class SDK_NxSDKInterfaceWrap
{
	/// <summary>
	/// BeginClass and EndClass bracket the registrations, so every RegFunction and RegVar between
	/// them attaches to the NxSDKInterface table; the second argument registers object as the base
	/// type.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(SDK.NxSDKInterface), typeof(object), null);
		L.RegFunction("Init", new LuaInterface.LuaCSFunction(SDK_NxSDKInterfaceWrap.Init));
		L.RegFunction("Login", new LuaInterface.LuaCSFunction(SDK_NxSDKInterfaceWrap.Login));
		L.RegFunction("Logout", new LuaInterface.LuaCSFunction(SDK_NxSDKInterfaceWrap.Logout));
		L.RegFunction("SetRoleInfo", new LuaInterface.LuaCSFunction(SDK_NxSDKInterfaceWrap.SetRoleInfo));
		L.RegFunction("Pay", new LuaInterface.LuaCSFunction(SDK_NxSDKInterfaceWrap.Pay));
		L.RegFunction("syveMexInvokeMethod", new LuaInterface.LuaCSFunction(SDK_NxSDKInterfaceWrap.syveMexInvokeMethod));
		L.RegFunction("syveMexVerifiMobile", new LuaInterface.LuaCSFunction(SDK_NxSDKInterfaceWrap.syveMexVerifiMobile));
		L.RegFunction("GetPushId", new LuaInterface.LuaCSFunction(SDK_NxSDKInterfaceWrap.GetPushId));
		L.RegFunction("PlayVideo", new LuaInterface.LuaCSFunction(SDK_NxSDKInterfaceWrap.PlayVideo));
		L.RegFunction("Escape", new LuaInterface.LuaCSFunction(SDK_NxSDKInterfaceWrap.Escape));
		L.RegFunction("OpenWebView", new LuaInterface.LuaCSFunction(SDK_NxSDKInterfaceWrap.OpenWebView));
		L.RegFunction("DoC", new LuaInterface.LuaCSFunction(SDK_NxSDKInterfaceWrap.DoC));
		L.RegFunction("GOId", new LuaInterface.LuaCSFunction(SDK_NxSDKInterfaceWrap.GOId));
		// Binding __tostring lets Lua's tostring() and print() on a wrapped object show the C#
		// ToString() text.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(SDK_NxSDKInterfaceWrap.Lua_ToString));
		// The setter slot is null, so Lua can read Instance but has no callback for assigning it.
		L.RegVar("Instance", new LuaInterface.LuaCSFunction(SDK_NxSDKInterfaceWrap.get_Instance), null);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks this static method as a native callback so AOT builds keep it callable
	/// from the Lua runtime; every wrapper here carries it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Init(IntPtr L)
	{
		int result;
		try
		{
			// The count includes the receiver, so a Lua call obj:Init() passes exactly 1; extra or
			// missing arguments fail here before the SDK is touched.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckObject fails if slot 1 is not an NxSDKInterface, which catches a call written
			// with a dot instead of a colon.
			SDK.NxSDKInterface nxSDKInterface = (SDK.NxSDKInterface)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.NxSDKInterface));
			nxSDKInterface.Init();
			// Zero means nothing is returned to Lua.
			result = 0;
		}
		catch (Exception e)
		{
			// Any exception, whether from argument checks or the SDK call, is handed to Lua as an
			// error instead of crossing the native boundary; its return value becomes the
			// callback's result.
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Login(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SDK.NxSDKInterface nxSDKInterface = (SDK.NxSDKInterface)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.NxSDKInterface));
			nxSDKInterface.Login();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Logout(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SDK.NxSDKInterface nxSDKInterface = (SDK.NxSDKInterface)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.NxSDKInterface));
			nxSDKInterface.Logout();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetRoleInfo(IntPtr L)
	{
		int result;
		try
		{
			// Two slots: the receiver plus one string, so obj:SetRoleInfo(s) is the only accepted
			// shape.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			SDK.NxSDKInterface nxSDKInterface = (SDK.NxSDKInterface)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.NxSDKInterface));
			// CheckString fails if slot 2 is not a string or a value Lua can convert to one.
			string roleInfo = LuaInterface.ToLua.CheckString(L, 2);
			nxSDKInterface.SetRoleInfo(roleInfo);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Pay(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			SDK.NxSDKInterface nxSDKInterface = (SDK.NxSDKInterface)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.NxSDKInterface));
			string payInfo = LuaInterface.ToLua.CheckString(L, 2);
			nxSDKInterface.Pay(payInfo);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int syveMexInvokeMethod(IntPtr L)
	{
		int result;
		try
		{
			// Three slots: receiver, then message in slot 2 and reqJkey in slot 3, forwarded in
			// that order.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			SDK.NxSDKInterface nxSDKInterface = (SDK.NxSDKInterface)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.NxSDKInterface));
			string message = LuaInterface.ToLua.CheckString(L, 2);
			string reqJkey = LuaInterface.ToLua.CheckString(L, 3);
			nxSDKInterface.syveMexInvokeMethod(message, reqJkey);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int syveMexVerifiMobile(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SDK.NxSDKInterface nxSDKInterface = (SDK.NxSDKInterface)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.NxSDKInterface));
			nxSDKInterface.syveMexVerifiMobile();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetPushId(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SDK.NxSDKInterface nxSDKInterface = (SDK.NxSDKInterface)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.NxSDKInterface));
			// The returned string is pushed as the single Lua result; lua_pushstring is given
			// whatever GetPushId returns.
			string s = nxSDKInterface.GetPushId();
			LuaInterface.LuaDLL.lua_pushstring(L, s);
			// One value was pushed, so Lua receives one result.
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int PlayVideo(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			SDK.NxSDKInterface nxSDKInterface = (SDK.NxSDKInterface)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.NxSDKInterface));
			string name = LuaInterface.ToLua.CheckString(L, 2);
			nxSDKInterface.PlayVideo(name);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Escape(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SDK.NxSDKInterface nxSDKInterface = (SDK.NxSDKInterface)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.NxSDKInterface));
			nxSDKInterface.Escape();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OpenWebView(IntPtr L)
	{
		int result;
		try
		{
			// Four slots: receiver plus url, user and token in slots 2 to 4, passed to OpenWebView
			// in that order.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			SDK.NxSDKInterface nxSDKInterface = (SDK.NxSDKInterface)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.NxSDKInterface));
			string url = LuaInterface.ToLua.CheckString(L, 2);
			string user = LuaInterface.ToLua.CheckString(L, 3);
			string token = LuaInterface.ToLua.CheckString(L, 4);
			nxSDKInterface.OpenWebView(url, user, token);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int DoC(IntPtr L)
	{
		int result;
		try
		{
			// Four slots: receiver plus three strings, passed to DoC in stack order.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			SDK.NxSDKInterface nxSDKInterface = (SDK.NxSDKInterface)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.NxSDKInterface));
			string notYifu = LuaInterface.ToLua.CheckString(L, 2);
			string notChanxian = LuaInterface.ToLua.CheckString(L, 3);
			string notChengqigun = LuaInterface.ToLua.CheckString(L, 4);
			nxSDKInterface.DoC(notYifu, notChanxian, notChengqigun);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GOId(IntPtr L)
	{
		int result;
		try
		{
			// Fourteen slots: the receiver in slot 1 and thirteen strings in slots 2 to 14. The
			// Lua caller must supply all thirteen in exactly this order, because each is taken by
			// position; a missing one fails the count check and a swapped one is passed on
			// silently.
			LuaInterface.ToLua.CheckArgsCount(L, 14);
			SDK.NxSDKInterface nxSDKInterface = (SDK.NxSDKInterface)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.NxSDKInterface));
			string acc = LuaInterface.ToLua.CheckString(L, 2);
			string adv = LuaInterface.ToLua.CheckString(L, 3);
			string aid = LuaInterface.ToLua.CheckString(L, 4);
			string product = LuaInterface.ToLua.CheckString(L, 5);
			string server = LuaInterface.ToLua.CheckString(L, 6);
			string role = LuaInterface.ToLua.CheckString(L, 7);
			string quest = LuaInterface.ToLua.CheckString(L, 8);
			string pack = LuaInterface.ToLua.CheckString(L, 9);
			string channel = LuaInterface.ToLua.CheckString(L, 10);
			string pCard = LuaInterface.ToLua.CheckString(L, 11);
			string pid = LuaInterface.ToLua.CheckString(L, 12);
			string cardNum = LuaInterface.ToLua.CheckString(L, 13);
			string pt = LuaInterface.ToLua.CheckString(L, 14);
			// Arguments go to GOId in the same order they were read from the stack.
			nxSDKInterface.GOId(acc, adv, aid, product, server, role, quest, pack, channel, pCard, pid, cardNum, pt);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// The __tostring metamethod receives the object as its only argument.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Lua_ToString(IntPtr L)
	{
		// Unlike the other callbacks this one has no try/catch, and it reads slot 1 with ToObject
		// rather than CheckObject, so there is no type check on the value.
		object obj = LuaInterface.ToLua.ToObject(L, 1);
		// A null object pushes nil rather than calling ToString, so exactly one value is returned
		// either way.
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

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Instance(IntPtr L)
	{
		int result;
		try
		{
			// The static Instance value is pushed as a userdata for Lua, and every read of
			// Instance from Lua goes through this getter.
			LuaInterface.ToLua.PushObject(L, SDK.NxSDKInterface.Instance);
			// One result: the pushed instance.
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
}
