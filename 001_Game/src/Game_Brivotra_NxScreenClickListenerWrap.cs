/// <summary>
/// Registers the Game.Brivotra.NxScreenClickListener type with the given LuaState for Lua scripts.
/// </summary>
public class Game_Brivotra_NxScreenClickListenerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(Game.Brivotra.NxScreenClickListener));
	}
}
