/// <summary>
/// Registers UnityEngine.Texture with the given LuaState for Lua scripts.
/// </summary>
public class UnityEngine_TextureWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UnityEngine.Texture));
	}
}
