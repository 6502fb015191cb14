/// <summary>
/// Registers the Game.Brivotra.NxLayout type with the given LuaState for Lua scripts.
/// </summary>
public class Game_Brivotra_NxLayoutWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(Game.Brivotra.NxLayout));
	}
}
