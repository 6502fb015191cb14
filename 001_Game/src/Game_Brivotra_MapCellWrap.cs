/// <summary>
/// Registers the Game.Brivotra.MapCell type with the given LuaState for Lua scripts.
/// </summary>
public class Game_Brivotra_MapCellWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(Game.Brivotra.MapCell));
	}
}
