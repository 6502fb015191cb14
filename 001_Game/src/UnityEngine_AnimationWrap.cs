/// <summary>
/// Registers UnityEngine.Animation with the given LuaState for Lua scripts.
/// </summary>
public class UnityEngine_AnimationWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UnityEngine.Animation));
	}
}
