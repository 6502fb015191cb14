/// <summary>
/// Registers System.IO.Directory with the given LuaState for Lua scripts.
/// </summary>
public class System_IO_DirectoryWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(System.IO.Directory));
	}
}
