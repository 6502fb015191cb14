/// <summary>
/// Registers the Game.Brivotra.ClientErrorManager type with the given LuaState for Lua scripts.
/// </summary>
public class Game_Brivotra_ClientErrorManagerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(Game.Brivotra.ClientErrorManager));
	}
}
