/// <summary>
/// Registers the Game.Brivotra.NxUIFigureObj type with the given LuaState for Lua scripts.
/// </summary>
public class Game_Brivotra_NxUIFigureObjWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(Game.Brivotra.NxUIFigureObj));
	}
}
