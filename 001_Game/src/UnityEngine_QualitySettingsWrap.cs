/// <summary>
/// Registers UnityEngine.QualitySettings with the given LuaState for Lua scripts.
/// </summary>
public class UnityEngine_QualitySettingsWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UnityEngine.QualitySettings));
	}
}
