/// <summary>
/// Registers UnityEngine.RuntimePlatform with the given LuaState for Lua scripts.
/// </summary>
public class UnityEngine_RuntimePlatformWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UnityEngine.RuntimePlatform));
	}
}
