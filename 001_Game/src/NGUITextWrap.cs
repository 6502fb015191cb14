/// <summary>
/// Registers the NGUIText type with the given LuaState for Lua scripts.
/// </summary>
public class NGUITextWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(NGUIText));
	}
}
