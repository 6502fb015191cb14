/// <summary>
/// Exposes the UIButtonColor.State enum to Lua. Register opens an enum table on the LuaState and
/// binds four read-only members, each backed by a getter that pushes its value. It also adds
/// IntToEnum for turning numbers into the enum, then closes the table.
/// </summary>
public class UIButtonColor_StateWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginEnum(typeof(UIButtonColor.State));
		// Passing null as the setter makes the member read-only from Lua.
		L.RegVar("Normal", get_Normal, null);
		L.RegVar("Hover", get_Hover, null);
		L.RegVar("Pressed", get_Pressed, null);
		L.RegVar("Disabled", get_Disabled, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Normal(System.IntPtr L)
	{			
		// Each getter pushes one value onto the Lua stack and returns 1, the count of results it
		// pushed.
		LuaInterface.ToLua.Push(L, (UIButtonColor.State)UIButtonColor.State.Normal);
		return 1;			
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Hover(System.IntPtr L)
	{			
		LuaInterface.ToLua.Push(L, (UIButtonColor.State)UIButtonColor.State.Hover);
		return 1;			
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Pressed(System.IntPtr L)
	{			
		LuaInterface.ToLua.Push(L, (UIButtonColor.State)UIButtonColor.State.Pressed);
		return 1;			
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Disabled(System.IntPtr L)
	{			
		LuaInterface.ToLua.Push(L, (UIButtonColor.State)UIButtonColor.State.Disabled);
		return 1;			
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr L)
	{
		// lua_tonumber yields a double, and the int cast truncates toward zero, so 2.9 becomes 2
		// before the enum cast.
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		UIButtonColor.State o = (UIButtonColor.State)arg0;
		LuaInterface.ToLua.Push(L, o);
		return 1;
	}
}
