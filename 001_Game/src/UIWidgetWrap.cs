/// <summary>
/// Registers the UIWidget type with the given LuaState for Lua scripts.
/// </summary>
public class UIWidgetWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UIWidget));
	}
}
