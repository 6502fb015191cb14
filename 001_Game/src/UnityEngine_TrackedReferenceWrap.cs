/// <summary>
/// Registers UnityEngine.TrackedReference with the given LuaState for Lua scripts.
/// </summary>
public class UnityEngine_TrackedReferenceWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UnityEngine.TrackedReference));
	}
}
