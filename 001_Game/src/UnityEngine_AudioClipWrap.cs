/// <summary>
/// Registers UnityEngine.AudioClip with the given LuaState for Lua scripts.
/// </summary>
public class UnityEngine_AudioClipWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UnityEngine.AudioClip));
	}
}
