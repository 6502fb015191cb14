/*
 * Exposes the UIInput.KeyboardType enum to Lua. Register opens an enum table with BeginEnum,
 * attaches one getter per member plus IntToEnum, and closes it with EndEnum, so all registrations
 * must sit between those two calls. Each callback pushes one value onto the Lua stack and returns
 * 1, the number of results handed back to Lua.
 */
using System;
using LuaInterface;

public class UIInput_KeyboardTypeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UIInput.KeyboardType));
		// Passing null as the setter makes every member read-only from Lua.
		L.RegVar("Default", get_Default, null);
		L.RegVar("ASCIICapable", get_ASCIICapable, null);
		L.RegVar("NumbersAndPunctuation", get_NumbersAndPunctuation, null);
		L.RegVar("URL", get_URL, null);
		L.RegVar("NumberPad", get_NumberPad, null);
		L.RegVar("PhonePad", get_PhonePad, null);
		L.RegVar("NamePhonePad", get_NamePhonePad, null);
		L.RegVar("EmailAddress", get_EmailAddress, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Default(IntPtr L)
	{
		ToLua.Push(L, UIInput.KeyboardType.Default);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ASCIICapable(IntPtr L)
	{
		ToLua.Push(L, UIInput.KeyboardType.ASCIICapable);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_NumbersAndPunctuation(IntPtr L)
	{
		ToLua.Push(L, UIInput.KeyboardType.NumbersAndPunctuation);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_URL(IntPtr L)
	{
		ToLua.Push(L, UIInput.KeyboardType.URL);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_NumberPad(IntPtr L)
	{
		ToLua.Push(L, UIInput.KeyboardType.NumberPad);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_PhonePad(IntPtr L)
	{
		ToLua.Push(L, UIInput.KeyboardType.PhonePad);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_NamePhonePad(IntPtr L)
	{
		ToLua.Push(L, UIInput.KeyboardType.NamePhonePad);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_EmailAddress(IntPtr L)
	{
		ToLua.Push(L, UIInput.KeyboardType.EmailAddress);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// Argument 1 is read as a Lua number and cast to int, which truncates toward zero, so 2.7
		// becomes 2.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);

		// The cast does no range check, so an integer matching no declared member is still pushed
		// as a KeyboardType value.
		UIInput.KeyboardType o = (UIInput.KeyboardType)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
