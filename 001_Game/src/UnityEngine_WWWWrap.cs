/// <summary>
/// Registers UnityEngine.WWW with the given LuaState for Lua scripts.
/// </summary>
public class UnityEngine_WWWWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UnityEngine.WWW));
	}
}
