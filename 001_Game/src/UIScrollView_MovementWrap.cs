/// <summary>
/// Registers the nested UIScrollView.Movement type with the given LuaState for Lua.
/// </summary>
public class UIScrollView_MovementWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UIScrollView.Movement));
	}
}
