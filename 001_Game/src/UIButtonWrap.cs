/// <summary>
/// Registers the UIButton type with the given LuaState for Lua scripts.
/// </summary>
public class UIButtonWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UIButton));
	}
}
