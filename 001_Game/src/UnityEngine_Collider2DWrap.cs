/// <summary>
/// Registers UnityEngine.Collider2D with the given LuaState for Lua scripts.
/// </summary>
public class UnityEngine_Collider2DWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UnityEngine.Collider2D));
	}
}
