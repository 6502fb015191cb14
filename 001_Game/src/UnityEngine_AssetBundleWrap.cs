/// <summary>
/// Registers UnityEngine.AssetBundle with the given LuaState for Lua scripts.
/// </summary>
public class UnityEngine_AssetBundleWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UnityEngine.AssetBundle));
	}
}
