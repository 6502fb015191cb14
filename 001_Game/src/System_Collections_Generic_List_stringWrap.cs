/// <summary>
/// Registers List&lt;string&gt; with the given LuaState under the name List_string.
/// </summary>
public class System_Collections_Generic_List_stringWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(System.Collections.Generic.List<string>), "List_string");
	}
}
