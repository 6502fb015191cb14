/// <summary>
/// Registers the Game.Brivotra.LoginSerInfo type with the given LuaState for Lua scripts.
/// </summary>
public class Game_Brivotra_LoginSerInfoWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(Game.Brivotra.LoginSerInfo));
	}
}
