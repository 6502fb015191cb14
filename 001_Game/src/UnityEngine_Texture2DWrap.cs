/// <summary>
/// Registers UnityEngine.Texture2D with the given LuaState for Lua scripts.
/// </summary>
public class UnityEngine_Texture2DWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UnityEngine.Texture2D));
	}
}
