/// <summary>
/// Registers the Game.Brivotra.CameraManager type with the given LuaState for Lua scripts.
/// </summary>
public class Game_Brivotra_CameraManagerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(Game.Brivotra.CameraManager));
	}
}
