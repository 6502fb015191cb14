/// <summary>
/// Registers UnityEngine.StackTraceUtility with the given LuaState for Lua scripts.
/// </summary>
public class UnityEngine_StackTraceUtilityWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UnityEngine.StackTraceUtility));
	}
}
