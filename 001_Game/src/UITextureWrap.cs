/// <summary>
/// Registers the UITexture type with the given LuaState for Lua scripts.
/// </summary>
public class UITextureWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UITexture));
	}
}
