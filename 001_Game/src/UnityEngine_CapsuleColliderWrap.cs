/// <summary>
/// Registers UnityEngine.CapsuleCollider with the given LuaState for Lua scripts.
/// </summary>
public class UnityEngine_CapsuleColliderWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UnityEngine.CapsuleCollider));
	}
}
