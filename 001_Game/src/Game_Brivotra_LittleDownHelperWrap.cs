/// <summary>
/// Registers the Game.Brivotra.LittleDownHelper type with the given LuaState for Lua scripts.
/// </summary>
public class Game_Brivotra_LittleDownHelperWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(Game.Brivotra.LittleDownHelper));
	}
}
