/// <summary>
/// Registers UnityEngine.Animator with the given LuaState for Lua scripts.
/// </summary>
public class UnityEngine_AnimatorWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UnityEngine.Animator));
	}
}
