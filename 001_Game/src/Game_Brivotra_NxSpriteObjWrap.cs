/// <summary>
/// Registers the Game.Brivotra.NxSpriteObj type with the given LuaState for Lua scripts.
/// </summary>
public class Game_Brivotra_NxSpriteObjWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(Game.Brivotra.NxSpriteObj));
	}
}
