/// <summary>
/// Registers UnityEngine.AnimationBlendMode with the given LuaState for Lua scripts.
/// </summary>
public class UnityEngine_AnimationBlendModeWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UnityEngine.AnimationBlendMode));
	}
}
