/// <summary>
/// Registers UnityEngine.AnimationClip with the given LuaState for Lua scripts.
/// </summary>
public class UnityEngine_AnimationClipWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UnityEngine.AnimationClip));
	}
}
