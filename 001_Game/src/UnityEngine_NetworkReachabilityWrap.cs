/// <summary>
/// Registers UnityEngine.NetworkReachability with the given LuaState for Lua scripts.
/// </summary>
public class UnityEngine_NetworkReachabilityWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UnityEngine.NetworkReachability));
	}
}
