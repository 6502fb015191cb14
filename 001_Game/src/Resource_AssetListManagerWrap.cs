/// <summary>
/// Registers the Resource.AssetListManager type with the given LuaState for Lua scripts.
/// </summary>
public class Resource_AssetListManagerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(Resource.AssetListManager));
	}
}
