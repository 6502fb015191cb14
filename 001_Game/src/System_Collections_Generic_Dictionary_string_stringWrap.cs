/// <summary>
/// Registers Dictionary&lt;string, string&gt; with the given LuaState under the name
/// Dictionary_string_string.
/// </summary>
public class System_Collections_Generic_Dictionary_string_stringWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(System.Collections.Generic.Dictionary<string, string>), "Dictionary_string_string");
	}
}
