/// <summary>
/// Registers UnityEngine.BoxCollider2D with the given LuaState for Lua scripts.
/// </summary>
public class UnityEngine_BoxCollider2DWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UnityEngine.BoxCollider2D));
	}
}
