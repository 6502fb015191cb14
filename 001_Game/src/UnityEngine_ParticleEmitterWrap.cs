/// <summary>
/// Registers UnityEngine.ParticleEmitter with the given LuaState for Lua scripts.
/// </summary>
public class UnityEngine_ParticleEmitterWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UnityEngine.ParticleEmitter));
	}
}
