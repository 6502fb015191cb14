/// <summary>
/// Registers UnityEngine.Screen with the given LuaState for Lua scripts.
/// </summary>
public class UnityEngine_ScreenWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UnityEngine.Screen));
	}
}
