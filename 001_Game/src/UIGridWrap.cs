/// <summary>
/// Registers the UIGrid type with the given LuaState for Lua scripts.
/// </summary>
public class UIGridWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UIGrid));
	}
}
