/// <summary>
/// Registers the Game.Brivotra.ResourceUtils type with the given LuaState for Lua scripts.
/// </summary>
public class Game_Brivotra_ResourceUtilsWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(Game.Brivotra.ResourceUtils));
	}
}
