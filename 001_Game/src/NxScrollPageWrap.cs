/// <summary>
/// Registers the NxScrollPage type with the given LuaState for Lua scripts.
/// </summary>
public class NxScrollPageWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(NxScrollPage));
	}
}
