/// <summary>
/// Registers UnityEngine.Profiler with the given LuaState for Lua scripts.
/// </summary>
public class UnityEngine_ProfilerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UnityEngine.Profiler));
	}
}
