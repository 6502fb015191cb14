/// <summary>
/// Registers KeyValuePair&lt;object, Game.Brivotra.NxData&gt; with the given LuaState, named
/// KeyValuePair_object_Game_Brivotra_NxData for Lua scripts.
/// </summary>
public class System_Collections_Generic_KeyValuePair_object_Game_Brivotra_NxDataWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(System.Collections.Generic.KeyValuePair<object, Game.Brivotra.NxData>), "KeyValuePair_object_Game_Brivotra_NxData");
	}
}
