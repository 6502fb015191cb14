/// <summary>
/// Registers the Game.Brivotra.NxSceneObj type with the given LuaState for Lua scripts.
/// </summary>
public class Game_Brivotra_NxSceneObjWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(Game.Brivotra.NxSceneObj));
	}
}
