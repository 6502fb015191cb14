/// <summary>
/// Registers List&lt;Game.Brivotra.WebReqData&gt; with the given LuaState under the name
/// List_Game_Brivotra_WebReqData for Lua.
/// </summary>
public class System_Collections_Generic_List_Game_Brivotra_WebReqDataWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(System.Collections.Generic.List<Game.Brivotra.WebReqData>), "List_Game_Brivotra_WebReqData");
	}
}
