/// <summary>
/// Registers the NxEffectReset type with the given LuaState for Lua scripts.
/// </summary>
public class NxEffectResetWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(NxEffectReset));
	}
}
