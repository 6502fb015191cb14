/// <summary>
/// Registers the Game.Brivotra.NxWidget type with the given LuaState for Lua scripts.
/// </summary>
public class Game_Brivotra_NxWidgetWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(Game.Brivotra.NxWidget));
	}
}
