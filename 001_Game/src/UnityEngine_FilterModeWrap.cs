/// <summary>
/// Exposes UnityEngine.FilterMode to Lua as an enum table: Register adds getters for Point,
/// Bilinear and Trilinear plus an IntToEnum converter, and each callback pushes one value and
/// returns 1, the count of results left on the Lua stack.
/// </summary>
public class UnityEngine_FilterModeWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.FilterMode));
		L.RegVar("Point", get_Point, null);
		L.RegVar("Bilinear", get_Bilinear, null);
		L.RegVar("Trilinear", get_Trilinear, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Point(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.FilterMode.Point);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Bilinear(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.FilterMode.Bilinear);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Trilinear(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.FilterMode.Trilinear);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int IntToEnum(System.IntPtr L)
	{
		// lua_tonumber yields a double and the cast truncates toward zero, so 1.9 from Lua becomes
		// 1, which is Bilinear.
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		UnityEngine.FilterMode o = (UnityEngine.FilterMode)arg0;
		LuaInterface.ToLua.Push(L, o);
		return 1;
	}
}
