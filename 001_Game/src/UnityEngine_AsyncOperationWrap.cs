/// <summary>
/// Registers UnityEngine.AsyncOperation with the given LuaState for Lua scripts.
/// </summary>
public class UnityEngine_AsyncOperationWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UnityEngine.AsyncOperation));
	}
}
