/// <summary>
/// Exposes Lutify.SplitMode to Lua as an enum table with three read-only constants and an IntToEnum
/// converter, each pushing one value and returning 1.
/// </summary>
public class Lutify_SplitModeWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginEnum(typeof(Lutify.SplitMode));
		L.RegVar("None", get_None, null);
		L.RegVar("Horizontal", get_Horizontal, null);
		L.RegVar("Vertical", get_Vertical, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_None(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, Lutify.SplitMode.None);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Horizontal(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, Lutify.SplitMode.Horizontal);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Vertical(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, Lutify.SplitMode.Vertical);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr L)
	{
		// lua_tonumber does no type check, so a non-number gives 0. The cast has no range check,
		// so any integer becomes a SplitMode, whether named or not.
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		Lutify.SplitMode o = (Lutify.SplitMode)arg0;
		LuaInterface.ToLua.Push(L, o);
		return 1;
	}
}
