/// <summary>
/// Registers UnityEngine.KeyCode with the given LuaState for Lua scripts.
/// </summary>
public class UnityEngine_KeyCodeWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UnityEngine.KeyCode));
	}
}
