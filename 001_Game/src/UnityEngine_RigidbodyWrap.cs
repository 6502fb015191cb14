/// <summary>
/// Registers UnityEngine.Rigidbody with the given LuaState for Lua scripts.
/// </summary>
public class UnityEngine_RigidbodyWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UnityEngine.Rigidbody));
	}
}
