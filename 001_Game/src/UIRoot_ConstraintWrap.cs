/// <summary>
/// Registers the nested UIRoot.Constraint type with the given LuaState for Lua.
/// </summary>
public class UIRoot_ConstraintWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(UIRoot.Constraint));
	}
}
