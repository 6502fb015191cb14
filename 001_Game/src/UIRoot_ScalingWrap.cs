/// <summary>
/// Registers the nested UIRoot.Scaling type with the given LuaState for Lua.
/// </summary>
public class UIRoot_ScalingWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UIRoot.Scaling));
	}
}
