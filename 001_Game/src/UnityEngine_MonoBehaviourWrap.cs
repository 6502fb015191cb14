/// <summary>
/// Registers UnityEngine.MonoBehaviour with the given LuaState for Lua scripts.
/// </summary>
public class UnityEngine_MonoBehaviourWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UnityEngine.MonoBehaviour));
	}
}
