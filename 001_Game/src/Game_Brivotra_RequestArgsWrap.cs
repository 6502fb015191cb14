/// <summary>
/// Registers the Game.Brivotra.RequestArgs type with the given LuaState for Lua scripts.
/// </summary>
public class Game_Brivotra_RequestArgsWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(Game.Brivotra.RequestArgs));
	}
}
