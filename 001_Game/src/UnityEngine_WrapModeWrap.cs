/// <summary>
/// Registers UnityEngine.WrapMode with the given LuaState for Lua scripts.
/// </summary>
public class UnityEngine_WrapModeWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UnityEngine.WrapMode));
	}
}
