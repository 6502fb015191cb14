/// <summary>
/// Registers the UIPanel type with the given LuaState for Lua scripts.
/// </summary>
public class UIPanelWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UIPanel));
	}
}
