/// <summary>
/// Registers UnityEngine.Shader with the given LuaState for Lua scripts.
/// </summary>
public class UnityEngine_ShaderWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UnityEngine.Shader));
	}
}
