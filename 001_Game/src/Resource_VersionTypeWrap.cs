/*
 * Makes the Resource.VersionType enum usable from Lua. Each named member has a getter that pushes
 * the matching enum value, and IntToEnum turns a Lua number into a VersionType.
 */
using System;
using LuaInterface;

public class Resource_VersionTypeWrap
{
	public Resource_VersionTypeWrap()
	{
	}

	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(Resource.VersionType));
		// The setter is null, so Lua gets no way to assign these members.
		L.RegVar("ReleaseFTP", get_ReleaseFTP, null);
		L.RegVar("ReleaseCDN", get_ReleaseCDN, null);
		L.RegVar("CopyRight", get_CopyRight, null);
		L.RegVar("Stable", get_Stable, null);
		L.RegVar("DebugWAN2LAN", get_DebugWAN2LAN, null);
		L.RegVar("DebugLAN2LAN", get_DebugLAN2LAN, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ReleaseFTP(IntPtr L)
	{
		ToLua.Push(L, Resource.VersionType.ReleaseFTP);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ReleaseCDN(IntPtr L)
	{
		ToLua.Push(L, Resource.VersionType.ReleaseCDN);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CopyRight(IntPtr L)
	{
		ToLua.Push(L, Resource.VersionType.CopyRight);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Stable(IntPtr L)
	{
		ToLua.Push(L, Resource.VersionType.Stable);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_DebugWAN2LAN(IntPtr L)
	{
		ToLua.Push(L, Resource.VersionType.DebugWAN2LAN);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_DebugLAN2LAN(IntPtr L)
	{
		ToLua.Push(L, Resource.VersionType.DebugLAN2LAN);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber does no type check and yields 0 for a value it cannot convert. The cast
		// truncates, so 2.9 becomes 2. No range check follows, so an integer with no named member
		// is still pushed as a VersionType.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
        Resource.VersionType o = (Resource.VersionType)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
