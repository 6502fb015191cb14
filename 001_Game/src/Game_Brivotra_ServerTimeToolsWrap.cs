/// <summary>
/// Registers the Game.Brivotra.ServerTimeTools type with the given LuaState for Lua scripts.
/// </summary>
public class Game_Brivotra_ServerTimeToolsWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(Game.Brivotra.ServerTimeTools));
	}
}
