/// <summary>
/// Registers the UIBasicSprite type with the given LuaState for Lua scripts.
/// </summary>
public class UIBasicSpriteWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UIBasicSprite));
	}
}
