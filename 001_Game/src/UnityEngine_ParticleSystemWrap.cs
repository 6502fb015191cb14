/// <summary>
/// Registers UnityEngine.ParticleSystem with the given LuaState for Lua scripts.
/// </summary>
public class UnityEngine_ParticleSystemWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UnityEngine.ParticleSystem));
	}
}
