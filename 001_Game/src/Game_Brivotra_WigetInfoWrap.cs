/// <summary>
/// Registers the Game.Brivotra.WigetInfo type with the given LuaState for Lua scripts.
/// </summary>
public class Game_Brivotra_WigetInfoWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(Game.Brivotra.WigetInfo));
	}
}
