/// <summary>
/// Registers UnityEngine.PlayerPrefs with the given LuaState for Lua scripts.
/// </summary>
public class UnityEngine_PlayerPrefsWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UnityEngine.PlayerPrefs));
	}
}
