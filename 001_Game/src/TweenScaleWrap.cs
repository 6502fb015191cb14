/// <summary>
/// Registers the TweenScale type with the given LuaState for Lua scripts.
/// </summary>
public class TweenScaleWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(TweenScale));
	}
}
