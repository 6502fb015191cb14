/// <summary>
/// Registers the Resource.UpdateFileInfo type with the given LuaState for Lua scripts.
/// </summary>
public class Resource_UpdateFileInfoWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(Resource.UpdateFileInfo));
	}
}
