/// <summary>
/// Registers the Game.Brivotra.TcpSocketClient type with the given LuaState for Lua scripts.
/// </summary>
public class Game_Brivotra_TcpSocketClientWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(Game.Brivotra.TcpSocketClient));
	}
}
