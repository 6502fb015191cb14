/// <summary>
/// Registers UnityEngine.QueueMode with the given LuaState for Lua scripts.
/// </summary>
public class UnityEngine_QueueModeWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UnityEngine.QueueMode));
	}
}
