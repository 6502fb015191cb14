/// <summary>
/// Registers UnityEngine.SleepTimeout with the given LuaState for Lua scripts.
/// </summary>
public class UnityEngine_SleepTimeoutWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UnityEngine.SleepTimeout));
	}
}
