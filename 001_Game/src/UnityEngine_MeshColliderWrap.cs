/// <summary>
/// Registers UnityEngine.MeshCollider with the given LuaState for Lua scripts.
/// </summary>
public class UnityEngine_MeshColliderWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UnityEngine.MeshCollider));
	}
}
