/// <summary>
/// Registers UnityEngine.Input with the given LuaState for Lua scripts.
/// </summary>
public class UnityEngine_InputWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UnityEngine.Input));
	}
}
