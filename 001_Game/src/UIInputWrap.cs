/// <summary>
/// Registers the UIInput type with the given LuaState for Lua scripts.
/// </summary>
public class UIInputWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UIInput));
	}
}
