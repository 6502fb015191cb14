/// <summary>
/// Registers the NxScrollPageEvent type with the given LuaState for Lua scripts.
/// </summary>
public class NxScrollPageEventWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(NxScrollPageEvent));
	}
}
