/// <summary>
/// Registers the Game.Brivotra.NxEffectModel type with the given LuaState for Lua scripts.
/// </summary>
public class Game_Brivotra_NxEffectModelWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(Game.Brivotra.NxEffectModel));
	}
}
