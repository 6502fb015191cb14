/// <summary>
/// Registers UnityEngine.Component with the given LuaState for Lua scripts.
/// </summary>
public class UnityEngine_ComponentWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UnityEngine.Component));
	}
}
