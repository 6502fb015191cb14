/// <summary>
/// Registers UnityEngine.Collider with the given LuaState for Lua scripts.
/// </summary>
public class UnityEngine_ColliderWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UnityEngine.Collider));
	}
}
