/// <summary>
/// Registers the UICamera type with the given LuaState for Lua scripts.
/// </summary>
public class UICameraWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UICamera));
	}
}
