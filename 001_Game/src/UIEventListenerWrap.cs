/// <summary>
/// Registers the UIEventListener type with the given LuaState for Lua scripts.
/// </summary>
public class UIEventListenerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UIEventListener));
	}
}
