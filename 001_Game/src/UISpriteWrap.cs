/// <summary>
/// Registers the UISprite type with the given LuaState for Lua scripts.
/// </summary>
public class UISpriteWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UISprite));
	}
}
