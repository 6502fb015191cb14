/// <summary>
/// Registers UnityEngine.TextAsset with the given LuaState for Lua scripts.
/// </summary>
public class UnityEngine_TextAssetWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UnityEngine.TextAsset));
	}
}
