/// <summary>
/// Registers the Game.Brivotra.TerrainData type with the given LuaState for Lua scripts.
/// </summary>
public class Game_Brivotra_TerrainDataWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(Game.Brivotra.TerrainData));
	}
}
