/// <summary>
/// Registers UnityEngine.Physics with the given LuaState for Lua scripts.
/// </summary>
public class UnityEngine_PhysicsWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UnityEngine.Physics));
	}
}
