/// <summary>
/// Registers the Game.Brivotra.NxRegionEffectModel type with the given LuaState for Lua scripts.
/// </summary>
public class Game_Brivotra_NxRegionEffectModelWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(Game.Brivotra.NxRegionEffectModel));
	}
}
