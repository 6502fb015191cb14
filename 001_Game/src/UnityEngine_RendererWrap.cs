/// <summary>
/// Registers UnityEngine.Renderer with the given LuaState for Lua scripts.
/// </summary>
public class UnityEngine_RendererWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UnityEngine.Renderer));
	}
}
