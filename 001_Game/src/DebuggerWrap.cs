/// <summary>
/// Registers the game's static Debugger logger as a type on the given Lua state.
/// </summary>
public class DebuggerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(Game.Brivotra.Debugger));
	}
}
