/// <summary>
/// Registers UnityEngine.Time with the given LuaState for Lua scripts.
/// </summary>
public class UnityEngine_TimeWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UnityEngine.Time));
	}
}
