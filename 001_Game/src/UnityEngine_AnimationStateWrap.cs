/// <summary>
/// Registers UnityEngine.AnimationState with the given LuaState for Lua scripts.
/// </summary>
public class UnityEngine_AnimationStateWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UnityEngine.AnimationState));
	}
}
