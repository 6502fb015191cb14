/// <summary>
/// Registers the Game.Brivotra.LayerManager type with the given LuaState for Lua scripts.
/// </summary>
public class Game_Brivotra_LayerManagerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(Game.Brivotra.LayerManager));
	}
}
