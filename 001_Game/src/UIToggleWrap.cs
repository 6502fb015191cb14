/// <summary>
/// Registers the UIToggle type with the given LuaState for Lua scripts.
/// </summary>
public class UIToggleWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UIToggle));
	}
}
