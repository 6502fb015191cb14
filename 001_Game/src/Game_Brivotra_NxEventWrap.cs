/// <summary>
/// Registers the Game.Brivotra.NxEvent type with the given LuaState for Lua scripts.
/// </summary>
public class Game_Brivotra_NxEventWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(Game.Brivotra.NxEvent));
	}
}
