/// <summary>
/// Registers the Game.Brivotra.NxUIEffectModel type with the given LuaState for Lua scripts.
/// </summary>
public class Game_Brivotra_NxUIEffectModelWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(Game.Brivotra.NxUIEffectModel));
	}
}
