/// <summary>
/// Registers the nested UIWidget.Pivot type with the given LuaState for Lua.
/// </summary>
public class UIWidget_PivotWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UIWidget.Pivot));
	}
}
