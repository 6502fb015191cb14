/// <summary>
/// Registers the Game.Brivotra.ChatVoiceManager type with the given LuaState for Lua scripts.
/// </summary>
public class Game_Brivotra_ChatVoiceManagerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(Game.Brivotra.ChatVoiceManager));
	}
}
