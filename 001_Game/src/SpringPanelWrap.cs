/// <summary>
/// Registers the SpringPanel type with the given LuaState for Lua scripts.
/// </summary>
public class SpringPanelWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(SpringPanel));
	}
}
