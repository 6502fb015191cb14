/// <summary>
/// Registers UnityEngine.CameraClearFlags with the given LuaState for Lua scripts.
/// </summary>
public class UnityEngine_CameraClearFlagsWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UnityEngine.CameraClearFlags));
	}
}
