/// <summary>
/// Registers UnityEngine.ParticleAnimator with the given LuaState for Lua scripts.
/// </summary>
public class UnityEngine_ParticleAnimatorWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UnityEngine.ParticleAnimator));
	}
}
