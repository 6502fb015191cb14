/// <summary>
/// Registers the Game.Brivotra.IconModelPool type with the given LuaState for Lua scripts.
/// </summary>
public class Game_Brivotra_IconModelPoolWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(Game.Brivotra.IconModelPool));
	}
}
