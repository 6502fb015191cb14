/// <summary>
/// Registers the nested UIBasicSprite.Flip type with the given LuaState for Lua.
/// </summary>
public class UIBasicSprite_FlipWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UIBasicSprite.Flip));
	}
}
