/// <summary>
/// Registers UnityEngine.MeshRenderer with the given LuaState for Lua scripts.
/// </summary>
public class UnityEngine_MeshRendererWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UnityEngine.MeshRenderer));
	}
}
