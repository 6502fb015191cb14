/// <summary>
/// Registers the Game.Brivotra.LuaTruckCameraStrategy type with the given LuaState for Lua scripts.
/// </summary>
public class Game_Brivotra_LuaTruckCameraStrategyWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(Game.Brivotra.LuaTruckCameraStrategy));
	}
}
