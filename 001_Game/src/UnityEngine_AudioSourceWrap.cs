/// <summary>
/// Registers UnityEngine.AudioSource with the given LuaState for Lua scripts.
/// </summary>
public class UnityEngine_AudioSourceWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UnityEngine.AudioSource));
	}
}
