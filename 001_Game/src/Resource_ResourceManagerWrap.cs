/// <summary>
/// Registers the Resource.ResourceManager type with the given LuaState for Lua scripts.
/// </summary>
public class Resource_ResourceManagerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(Resource.ResourceManager));
	}
}
