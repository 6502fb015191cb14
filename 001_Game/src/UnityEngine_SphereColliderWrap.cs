/// <summary>
/// Registers UnityEngine.SphereCollider with the given LuaState for Lua scripts.
/// </summary>
public class UnityEngine_SphereColliderWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UnityEngine.SphereCollider));
	}
}
