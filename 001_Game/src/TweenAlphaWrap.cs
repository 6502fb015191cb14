/// <summary>
/// Registers the TweenAlpha type with the given LuaState for Lua scripts.
/// </summary>
public class TweenAlphaWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(TweenAlpha));
	}
}
