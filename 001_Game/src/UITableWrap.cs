/// <summary>
/// Registers the UITable type with the given LuaState for Lua scripts.
/// </summary>
public class UITableWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UITable));
	}
}
