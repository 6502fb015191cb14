/// <summary>
/// Registers the Game.Brivotra.NxTableData type with the given LuaState for Lua scripts.
/// </summary>
public class Game_Brivotra_NxTableDataWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(Game.Brivotra.NxTableData));
	}
}
