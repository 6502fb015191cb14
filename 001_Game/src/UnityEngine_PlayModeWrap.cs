/// <summary>
/// Registers UnityEngine.PlayMode with the given LuaState for Lua scripts.
/// </summary>
public class UnityEngine_PlayModeWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UnityEngine.PlayMode));
	}
}
