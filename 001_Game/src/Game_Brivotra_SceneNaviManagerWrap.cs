/// <summary>
/// Registers the Game.Brivotra.SceneNaviManager type with the given LuaState for Lua scripts.
/// </summary>
public class Game_Brivotra_SceneNaviManagerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(Game.Brivotra.SceneNaviManager));
	}
}
