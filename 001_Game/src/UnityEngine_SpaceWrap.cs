/// <summary>
/// Registers UnityEngine.Space with the given LuaState for Lua scripts.
/// </summary>
public class UnityEngine_SpaceWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UnityEngine.Space));
	}
}
