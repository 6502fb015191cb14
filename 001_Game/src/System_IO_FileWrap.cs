/// <summary>
/// Registers System.IO.File with the given LuaState for Lua scripts.
/// </summary>
public class System_IO_FileWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(System.IO.File));
	}
}
