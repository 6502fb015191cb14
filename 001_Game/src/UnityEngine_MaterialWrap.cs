/// <summary>
/// Registers UnityEngine.Material with the given LuaState for Lua scripts.
/// </summary>
public class UnityEngine_MaterialWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UnityEngine.Material));
	}
}
