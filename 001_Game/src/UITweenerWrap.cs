/// <summary>
/// Registers the UITweener type with the given LuaState for Lua scripts.
/// </summary>
public class UITweenerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UITweener));
	}
}
