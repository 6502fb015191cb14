/// <summary>
/// Registers the Game.Brivotra.NxUIRegionEffectModel type with the given LuaState for Lua scripts.
/// </summary>
public class Game_Brivotra_NxUIRegionEffectModelWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(Game.Brivotra.NxUIRegionEffectModel));
	}
}
