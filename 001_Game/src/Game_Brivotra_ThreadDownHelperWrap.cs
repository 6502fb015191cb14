/// <summary>
/// Registers the Game.Brivotra.ThreadDownHelper type with the given LuaState for Lua scripts.
/// </summary>
public class Game_Brivotra_ThreadDownHelperWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(Game.Brivotra.ThreadDownHelper));
	}
}
