/// <summary>
/// Registers the Game.Brivotra.CSToLuaInterManager type with the given LuaState for Lua scripts.
/// </summary>
public class Game_Brivotra_CSToLuaInterManagerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(Game.Brivotra.CSToLuaInterManager));
	}
}
