/// <summary>
/// Registers UnityEngine.BoxCollider with the given LuaState for Lua scripts.
/// </summary>
public class UnityEngine_BoxColliderWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UnityEngine.BoxCollider));
	}
}
