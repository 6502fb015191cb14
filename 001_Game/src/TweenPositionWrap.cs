/// <summary>
/// Registers the TweenPosition type with the given LuaState for Lua scripts.
/// </summary>
public class TweenPositionWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(TweenPosition));
	}
}
