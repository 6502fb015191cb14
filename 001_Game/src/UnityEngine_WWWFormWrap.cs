/// <summary>
/// Registers UnityEngine.WWWForm with the given LuaState for Lua scripts.
/// </summary>
public class UnityEngine_WWWFormWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UnityEngine.WWWForm));
	}
}
