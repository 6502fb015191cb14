/// <summary>
/// Registers the UILabel type with the given LuaState for Lua scripts.
/// </summary>
public class UILabelWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UILabel));
	}
}
