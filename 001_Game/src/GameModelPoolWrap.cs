/// <summary>
/// Exposes GameModelPool to Lua: Register adds its methods, a zero-argument constructor, read-only
/// string constants, the Instance property, a readable and writable dicModelConfig field, and two
/// helpers that turn Lua functions into the pool's callback delegate types. Every callback takes
/// its arguments from the Lua stack by index, calls the matching GameModelPool member, pushes any
/// result and returns how many values it pushed. Instance calls expect the pool object in slot 1,
/// so Lua has to use colon syntax such as pool:GetModel(...), while static members read their
/// arguments from slot 1. Most callbacks catch exceptions and pass them to toluaL_exception, which
/// reports them back to the Lua caller.
/// </summary>
public class GameModelPoolWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginClass opens the class table that every later RegFunction and RegVar call fills in,
		// so those calls have to stay between it and EndClass at the end of Register.
		L.BeginClass(typeof(GameModelPool), typeof(object), null);
		L.RegFunction("GetPath", new LuaInterface.LuaCSFunction(GetPath));
		L.RegFunction("HaveSeed", new LuaInterface.LuaCSFunction(HaveSeed));
		L.RegFunction("SeedModel", new LuaInterface.LuaCSFunction(SeedModel));
		L.RegFunction("GetModel", new LuaInterface.LuaCSFunction(GetModel));
		L.RegFunction("FreeModel", new LuaInterface.LuaCSFunction(FreeModel));
		L.RegFunction("DestroyModel", new LuaInterface.LuaCSFunction(DestroyModel));
		// Lua reaches the constructor under the name New, so a script writes GameModelPool.New()
		// rather than calling the class table.
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateGameModelPool));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(Lua_ToString));
		// Passing null as the setter leaves these members read-only from Lua. Only dicModelConfig
		// further down gets a setter.
		L.RegVar("Player", new LuaInterface.LuaCSFunction(get_Player), null);
		L.RegVar("CreateRole", new LuaInterface.LuaCSFunction(get_CreateRole), null);
		L.RegVar("Monster", new LuaInterface.LuaCSFunction(get_Monster), null);
		L.RegVar("Npc", new LuaInterface.LuaCSFunction(get_Npc), null);
		L.RegVar("Mount", new LuaInterface.LuaCSFunction(get_Mount), null);
		L.RegVar("Wing", new LuaInterface.LuaCSFunction(get_Wing), null);
		L.RegVar("Pet", new LuaInterface.LuaCSFunction(get_Pet), null);
		L.RegVar("MtsMount", new LuaInterface.LuaCSFunction(get_MtsMount), null);
		L.RegVar("MtsPet", new LuaInterface.LuaCSFunction(get_MtsPet), null);
		L.RegVar("Effect", new LuaInterface.LuaCSFunction(get_Effect), null);
		L.RegVar("UIEffect", new LuaInterface.LuaCSFunction(get_UIEffect), null);
		L.RegVar("Mapping", new LuaInterface.LuaCSFunction(get_Mapping), null);
		L.RegVar("Drop", new LuaInterface.LuaCSFunction(get_Drop), null);
		L.RegVar("Weapon", new LuaInterface.LuaCSFunction(get_Weapon), null);
		L.RegVar("Aura", new LuaInterface.LuaCSFunction(get_Aura), null);
		L.RegVar("Aperture", new LuaInterface.LuaCSFunction(get_Aperture), null);
		L.RegVar("Other", new LuaInterface.LuaCSFunction(get_Other), null);
		L.RegVar("Equip", new LuaInterface.LuaCSFunction(get_Equip), null);
		L.RegVar("ShenBing", new LuaInterface.LuaCSFunction(get_ShenBing), null);
		L.RegVar("XianZi", new LuaInterface.LuaCSFunction(get_XianZi), null);
		L.RegVar("XianNian", new LuaInterface.LuaCSFunction(get_XianNian), null);
		L.RegVar("XianYi", new LuaInterface.LuaCSFunction(get_XianYi), null);
		L.RegVar("XianWu", new LuaInterface.LuaCSFunction(get_XianWu), null);
		L.RegVar("Tail", new LuaInterface.LuaCSFunction(get_Tail), null);
		L.RegVar("UIItem", new LuaInterface.LuaCSFunction(get_UIItem), null);
		L.RegVar("Artifact", new LuaInterface.LuaCSFunction(get_Artifact), null);
		L.RegVar("dicModelConfig", new LuaInterface.LuaCSFunction(get_dicModelConfig), new LuaInterface.LuaCSFunction(set_dicModelConfig));
		// Instance is read from the static GameModelPool.Instance, which is separate from any
		// object that New creates.
		L.RegVar("Instance", new LuaInterface.LuaCSFunction(get_Instance), null);
		// These two names, registered as functions, let Lua build a GetSeedFinish or GetModeFinish
		// delegate ahead of time and pass it in later.
		L.RegFunction("GetSeedFinish", new LuaInterface.LuaCSFunction(GameModelPool_GetSeedFinish));
		L.RegFunction("GetModeFinish", new LuaInterface.LuaCSFunction(GameModelPool_GetModeFinish));
		L.EndClass();
	}

	/// <summary>
	/// Accepts only an empty argument list. GameModelPool.New() gives a count of 0, pushes one new
	/// pool and returns 1, while GameModelPool.New(x) gives a count of 1 and takes the throw
	/// branch.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateGameModelPool(System.IntPtr L)
	{
		try 
		{
			// lua_gettop returns the number of values on the stack, which for a callback is the
			// number of arguments Lua passed.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				GameModelPool obj = new GameModelPool();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: GameModelPool.New");
			}
		}
		catch(System.Exception e) 
		{ 
			return LuaInterface.LuaDLL.toluaL_exception(L, e); 
		}
	}

	/// <summary>
	/// GetPath is static, so there is no self in slot 1 and the two strings sit in slots 1 and 2.
	/// The return of 1 tells Lua that one string was pushed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetPath(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			string o = GameModelPool.GetPath(arg0, arg1);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
            return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The count of 3 is the pool in slot 1 plus two strings, which matches a colon call like
	/// pool:HaveSeed(a, b).
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int HaveSeed(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			GameModelPool obj = (GameModelPool)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameModelPool));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			bool o = obj.HaveSeed(arg0, arg1);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
            return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns 0 because SeedModel gives Lua nothing back directly. Any outcome can only arrive
	/// through the callback in slot 4.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SeedModel(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			GameModelPool obj = (GameModelPool)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameModelPool));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			GameModelPool.GetSeedFinish arg2 = null;
			LuaInterface.LuaTypes funcType3 = LuaInterface.LuaDLL.lua_type(L, 4);

			// Slot 4 may hold a plain Lua function, which DelegateFactory wraps in a GetSeedFinish
			// delegate, or an object that CheckObject accepts as that delegate type, such as the
			// one the GetSeedFinish helper pushes.
			if (funcType3 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
                 arg2 = (GameModelPool.GetSeedFinish)LuaInterface.ToLua.CheckObject(L, 4, typeof(GameModelPool.GetSeedFinish));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 4);
				arg2 = DelegateFactory.CreateDelegate(typeof(GameModelPool.GetSeedFinish), func) as GameModelPool.GetSeedFinish;
			}

			obj.SeedModel(arg0, arg1, arg2);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetModel(System.IntPtr L)
	{
		try
		{
			// The five slots are self, two strings, the finish callback and a number.
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			GameModelPool obj = (GameModelPool)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameModelPool));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			GameModelPool.GetModeFinish arg2 = null;
			LuaInterface.LuaTypes funcType3 = LuaInterface.LuaDLL.lua_type(L, 4);

			// The callback in slot 4 is handled the same way as in SeedModel, but it is wrapped as
			// a GetModeFinish.
			if (funcType3 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
                 arg2 = (GameModelPool.GetModeFinish)LuaInterface.ToLua.CheckObject(L, 4, typeof(GameModelPool.GetModeFinish));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 4);
				arg2 = DelegateFactory.CreateDelegate(typeof(GameModelPool.GetModeFinish), func) as GameModelPool.GetModeFinish;
			}

			// luaL_checknumber returns a double, and the cast to int truncates toward zero, so a
			// Lua value of 2.9 reaches GetModel as 2 and -1.5 reaches it as -1.
			int arg3 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			// GetModel returns a bool, and that bool is passed straight back to Lua as one
			// boolean.
			bool o = obj.GetModel(arg0, arg1, arg2, arg3);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
            return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The item in slot 2 goes through CheckUnityObject, not CheckObject, and is typed as
	/// GameModelItem before it is passed to FreeModel.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int FreeModel(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GameModelPool obj = (GameModelPool)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameModelPool));
			GameModelItem arg0 = (GameModelItem)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(GameModelItem));
			obj.FreeModel(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes the same arguments as FreeModel and pushes nothing back. It differs from FreeModel
	/// only in which pool method it calls.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int DestroyModel(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GameModelPool obj = (GameModelPool)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameModelPool));
			GameModelItem arg0 = (GameModelItem)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(GameModelItem));
			obj.DestroyModel(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Has no try/catch. When slot 1 has no object to convert it pushes nil, and otherwise it
	/// pushes the object's ToString() result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int Lua_ToString(System.IntPtr L)
	{
		object obj = LuaInterface.ToLua.ToObject(L, 1);
		if (obj != null)
		{
			LuaInterface.LuaDLL.lua_pushstring(L, obj.ToString());
		}
		else
		{
			LuaInterface.LuaDLL.lua_pushnil(L);
		}

		return 1;
	}

	/// <summary>
	/// Reads a static string, so it ignores the stack contents. Each getter from here through
	/// get_Artifact follows this pattern and pushes one GameModelPool string constant.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Player(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, GameModelPool.Player);
            return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_CreateRole(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, GameModelPool.CreateRole);
            return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Monster(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, GameModelPool.Monster);
            return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Npc(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, GameModelPool.Npc);
            return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Mount(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, GameModelPool.Mount);
            return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Wing(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, GameModelPool.Wing);
            return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Pet(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, GameModelPool.Pet);
            return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_MtsMount(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, GameModelPool.MtsMount);
            return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_MtsPet(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, GameModelPool.MtsPet);
            return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Effect(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, GameModelPool.Effect);
            return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_UIEffect(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, GameModelPool.UIEffect);
            return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Mapping(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, GameModelPool.Mapping);
            return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Drop(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, GameModelPool.Drop);
            return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Weapon(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, GameModelPool.Weapon);
            return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Aura(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, GameModelPool.Aura);
            return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Aperture(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, GameModelPool.Aperture);
            return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Other(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, GameModelPool.Other);
            return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Equip(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, GameModelPool.Equip);
            return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ShenBing(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, GameModelPool.ShenBing);
            return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_XianZi(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, GameModelPool.XianZi);
            return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_XianNian(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, GameModelPool.XianNian);
            return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_XianYi(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, GameModelPool.XianYi);
            return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_XianWu(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, GameModelPool.XianWu);
            return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Tail(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, GameModelPool.Tail);
            return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_UIItem(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, GameModelPool.UIItem);
            return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Artifact(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, GameModelPool.Artifact);
            return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// ToObject reads slot 1 without a type check. If it is not a GameModelPool, the cast throws
	/// and e.Message is reported. If it is nil, o stays null and the field access fails, so the
	/// catch reports the nil-index message instead.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_dicModelConfig(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GameModelPool obj = (GameModelPool)o;
			System.Collections.Generic.Dictionary<string, Game.Brivotra.ModelInfoConfig> ret = obj.dicModelConfig;
            LuaInterface.ToLua.PushObject(L, ret);
            return 1;
		}
		catch(System.Exception e) 
		{
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index dicModelConfig on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Instance is static, so no self is read. It pushes whatever GameModelPool.Instance currently
	/// holds.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Instance(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.PushObject(L, GameModelPool.Instance);
            return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Handles pool.dicModelConfig = d. The pool is in slot 1 and the new value in slot 2.
	/// CheckObject requires the value to be a Dictionary&lt;string,
	/// Game.Brivotra.ModelInfoConfig&gt;, and on success the field is replaced and nothing is
	/// pushed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_dicModelConfig(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GameModelPool obj = (GameModelPool)o;
			System.Collections.Generic.Dictionary<string, Game.Brivotra.ModelInfoConfig> arg0 = (System.Collections.Generic.Dictionary<string, Game.Brivotra.ModelInfoConfig>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<string, Game.Brivotra.ModelInfoConfig>));
			obj.dicModelConfig = arg0;
			return 0;
		}
		catch(System.Exception e) 
		{
            // As in the getter, a null o changes the reported message into the nil-index wording.
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index dicModelConfig on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// CheckLuaFunction requires a Lua function in slot 1. For example,
	/// GameModelPool.GetSeedFinish(fn) returns a delegate, and passing that delegate as SeedModel's
	/// fourth argument takes the CheckObject branch there rather than the wrapping branch.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GameModelPool_GetSeedFinish(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			System.Delegate arg1 = DelegateFactory.CreateDelegate(typeof(GameModelPool.GetSeedFinish), arg0);
			LuaInterface.ToLua.Push(L, arg1);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
    /// <summary>
    /// Works like GameModelPool_GetSeedFinish, but the delegate it pushes is a GetModeFinish, which
    /// GetModel takes as its fourth argument.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GameModelPool_GetModeFinish(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			System.Delegate arg1 = DelegateFactory.CreateDelegate(typeof(GameModelPool.GetModeFinish), arg0);
			LuaInterface.ToLua.Push(L, arg1);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

}
