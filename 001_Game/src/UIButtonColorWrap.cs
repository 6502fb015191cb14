/// <summary>
/// Registers the UIButtonColor type with the given LuaState for Lua scripts.
/// </summary>
public class UIButtonColorWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UIButtonColor));
	}
}
