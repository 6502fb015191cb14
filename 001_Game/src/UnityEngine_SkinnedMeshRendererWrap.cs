/// <summary>
/// Registers UnityEngine.SkinnedMeshRenderer with the given LuaState for Lua scripts.
/// </summary>
public class UnityEngine_SkinnedMeshRendererWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UnityEngine.SkinnedMeshRenderer));
	}
}
