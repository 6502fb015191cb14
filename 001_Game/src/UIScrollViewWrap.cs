/// <summary>
/// Registers the UIScrollView type with the given LuaState for Lua scripts.
/// </summary>
public class UIScrollViewWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UIScrollView));
	}
}
