/// <summary>
/// Registers the Game.Brivotra.GameNetWork type with the given LuaState for Lua scripts.
/// </summary>
public class Game_Brivotra_GameNetWorkWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(Game.Brivotra.GameNetWork));
	}
}
