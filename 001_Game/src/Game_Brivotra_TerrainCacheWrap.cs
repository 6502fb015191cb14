/// <summary>
/// Registers the Game.Brivotra.TerrainCache type with the given LuaState for Lua scripts.
/// </summary>
public class Game_Brivotra_TerrainCacheWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(Game.Brivotra.TerrainCache));
	}
}
