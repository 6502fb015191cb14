/// <summary>
/// Registers UnityEngine.GameObject with the given LuaState for Lua scripts.
/// </summary>
public class UnityEngine_GameObjectWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UnityEngine.GameObject));
	}
}
