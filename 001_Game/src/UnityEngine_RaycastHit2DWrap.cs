/// <summary>
/// Registers UnityEngine.RaycastHit2D with the given LuaState for Lua scripts.
/// </summary>
public class UnityEngine_RaycastHit2DWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UnityEngine.RaycastHit2D));
	}
}
