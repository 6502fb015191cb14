/// <summary>
/// Registers the TweenFill type with the given LuaState for Lua scripts.
/// </summary>
public class TweenFillWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(TweenFill));
	}
}
