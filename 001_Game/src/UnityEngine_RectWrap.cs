/// <summary>
/// Registers UnityEngine.Rect with the given LuaState for Lua scripts.
/// </summary>
public class UnityEngine_RectWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UnityEngine.Rect));
	}
}
