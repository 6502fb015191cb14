/// <summary>
/// Registers the Game.Brivotra.ThreadDownData type with the given LuaState for Lua scripts.
/// </summary>
public class Game_Brivotra_ThreadDownDataWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(Game.Brivotra.ThreadDownData));
	}
}
