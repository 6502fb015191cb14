/// <summary>
/// Registers UnityEngine.BlendWeights with the given LuaState for Lua scripts.
/// </summary>
public class UnityEngine_BlendWeightsWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UnityEngine.BlendWeights));
	}
}
