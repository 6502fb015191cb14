/// <summary>
/// Registers the UIWidgetContainer type with the given LuaState for Lua scripts.
/// </summary>
public class UIWidgetContainerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UIWidgetContainer));
	}
}
