/// <summary>
/// Registers UnityEngine.RenderSettings with the given LuaState for Lua scripts.
/// </summary>
public class UnityEngine_RenderSettingsWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UnityEngine.RenderSettings));
	}
}
