/// <summary>
/// Registers UnityEngine.Light with the given LuaState for Lua scripts.
/// </summary>
public class UnityEngine_LightWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UnityEngine.Light));
	}
}
