/// <summary>
/// Registers the Game.Brivotra.ClientConfig type with the given LuaState for Lua scripts.
/// </summary>
public class Game_Brivotra_ClientConfigWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(Game.Brivotra.ClientConfig));
	}
}
