/// <summary>
/// Registers the Resource.NetworkType type with the given LuaState for Lua scripts.
/// </summary>
public class Resource_NetworkTypeWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(Resource.NetworkType));
	}
}
