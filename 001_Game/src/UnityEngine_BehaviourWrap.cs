/// <summary>
/// Registers UnityEngine.Behaviour with the given LuaState for Lua scripts.
/// </summary>
public class UnityEngine_BehaviourWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UnityEngine.Behaviour));
	}
}
