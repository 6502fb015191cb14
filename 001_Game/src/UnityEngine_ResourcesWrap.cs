/// <summary>
/// Registers UnityEngine.Resources with the given LuaState for Lua scripts.
/// </summary>
public class UnityEngine_ResourcesWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UnityEngine.Resources));
	}
}
