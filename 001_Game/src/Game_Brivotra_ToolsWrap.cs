/// <summary>
/// Registers the Game.Brivotra.Tools type with the given LuaState for Lua scripts.
/// </summary>
public class Game_Brivotra_ToolsWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(Game.Brivotra.Tools));
	}
}
