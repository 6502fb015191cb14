/// <summary>
/// Registers the UIPopupList type with the given LuaState for Lua scripts.
/// </summary>
public class UIPopupListWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UIPopupList));
	}
}
