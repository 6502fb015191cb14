/// <summary>
/// Registers UnityEngine.Transform with the given LuaState for Lua scripts.
/// </summary>
public class UnityEngine_TransformWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UnityEngine.Transform));
	}
}
