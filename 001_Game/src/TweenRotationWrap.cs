/// <summary>
/// Registers the TweenRotation type with the given LuaState for Lua scripts.
/// </summary>
public class TweenRotationWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(TweenRotation));
	}
}
