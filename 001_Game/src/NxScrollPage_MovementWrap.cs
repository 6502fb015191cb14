/// <summary>
/// Registers the nested NxScrollPage.Movement enum with the given LuaState for Lua scripts.
/// </summary>
public class NxScrollPage_MovementWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(NxScrollPage.Movement));
	}
}
