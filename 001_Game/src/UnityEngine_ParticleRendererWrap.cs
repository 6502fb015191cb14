/// <summary>
/// Registers UnityEngine.ParticleRenderer with the given LuaState for Lua scripts.
/// </summary>
public class UnityEngine_ParticleRendererWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UnityEngine.ParticleRenderer));
	}
}
