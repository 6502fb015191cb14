/// <summary>
/// Registers UnityEngine.Camera with the given LuaState for Lua scripts.
/// </summary>
public class UnityEngine_CameraWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UnityEngine.Camera));
	}
}
