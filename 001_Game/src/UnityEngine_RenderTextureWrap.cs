/// <summary>
/// Registers UnityEngine.RenderTexture with the given LuaState for Lua scripts.
/// </summary>
public class UnityEngine_RenderTextureWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UnityEngine.RenderTexture));
	}
}
