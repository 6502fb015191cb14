/// <summary>
/// Registers the Game.Brivotra.NxNewBieEventListener type with the given LuaState for Lua scripts.
/// </summary>
public class Game_Brivotra_NxNewBieEventListenerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(Game.Brivotra.NxNewBieEventListener));
	}
}
