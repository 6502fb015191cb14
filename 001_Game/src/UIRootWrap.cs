/// <summary>
/// Registers the UIRoot type with the given LuaState for Lua scripts.
/// </summary>
public class UIRootWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UIRoot));
	}
}
