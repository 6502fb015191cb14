/// <summary>
/// Registers UnityEngine.Application with the given LuaState for Lua scripts.
/// </summary>
public class UnityEngine_ApplicationWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UnityEngine.Application));
	}
}
