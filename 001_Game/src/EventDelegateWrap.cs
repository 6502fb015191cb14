/// <summary>
/// Makes the EventDelegate type known to a Lua state by registering it.
/// </summary>
public class EventDelegateWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.RegisterType(typeof(EventDelegate));
	}
}
