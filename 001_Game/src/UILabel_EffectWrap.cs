/// <summary>
/// Registers the nested UILabel.Effect type with the given LuaState for Lua.
/// </summary>
public class UILabel_EffectWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UILabel.Effect));
	}
}
