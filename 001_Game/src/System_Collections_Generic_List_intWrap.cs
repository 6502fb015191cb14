/// <summary>
/// Registers List&lt;int&gt; with the given LuaState under the name List_int.
/// </summary>
public class System_Collections_Generic_List_intWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(System.Collections.Generic.List<int>), "List_int");
	}
}
