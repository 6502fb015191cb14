/// <summary>
/// Registers the UIRect type with the given LuaState for Lua scripts.
/// </summary>
public class UIRectWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UIRect));
	}
}
