/*
 * Exposes UIModelManager to Lua. Register builds a class table that maps Lua names to the static
 * callbacks below. Each callback reads self from stack index 1 and its arguments from the indexes
 * after it, converts them, and calls the managed method. It then returns how many values it pushed
 * back onto the Lua stack. All callbacks except Lua_ToString catch exceptions and turn them into
 * Lua errors through toluaL_exception. Lua functions passed as callbacks are wrapped into
 * delegates by DelegateFactory.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua bindings for Game.Brivotra.UIModelManager; Register must run inside the state's module setup so
/// the class table exists before Lua scripts touch it.
/// </summary>
public class Game_Brivotra_UIModelManagerWrap
{
	/// <summary>
	/// Every registration has to sit between BeginClass and EndClass. The three RegVar entries pass
	/// null as the setter, so strAtlasPath, strPrefabPath and Instance can be read from Lua but
	/// have no setter to assign through.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Game.Brivotra.UIModelManager), typeof(System.Object), null);
		L.RegFunction("UnLoad", new LuaCSFunction(UnLoad));
		L.RegFunction("GetAssetObject", new LuaCSFunction(GetAssetObject));
		L.RegFunction("GetUIGameObject", new LuaCSFunction(GetUIGameObject));
		L.RegFunction("DestroyUIGameObject", new LuaCSFunction(DestroyUIGameObject));
		L.RegFunction("AddChild", new LuaCSFunction(AddChild));
		L.RegFunction("New", new LuaCSFunction(_CreateGame_Brivotra_UIModelManager));
		L.RegFunction("__tostring", new LuaCSFunction(Lua_ToString));
		L.RegVar("strAtlasPath", new LuaCSFunction(get_strAtlasPath), null);
		L.RegVar("strPrefabPath", new LuaCSFunction(get_strPrefabPath), null);
		L.RegVar("Instance", new LuaCSFunction(get_Instance), null);
		// Registered as a plain function rather than a var: Lua calls LoadUIFinish(fn) to get a
		// delegate object it can keep and pass around later.
		L.RegFunction("LoadUIFinish", new LuaCSFunction(Game_Brivotra_UIModelManager_LoadUIFinish));
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int _CreateGame_Brivotra_UIModelManager(IntPtr L)
	{
		try
		{
			// Only a zero-argument call is accepted. UIModelManager.New() gives count 0 and builds
			// an object. A colon call, UIModelManager:New(), pushes the class table as an extra
			// argument, so count is 1 and the call raises the error below.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Game.Brivotra.UIModelManager obj = new Game.Brivotra.UIModelManager();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Game.Brivotra.UIModelManager.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int UnLoad(IntPtr L)
	{
		try
		{
			// The count includes self, so the Lua side must call obj:UnLoad(a, b): self at index 1
			// and the two strings at 2 and 3. Any other count raises an error. Returning 0 tells
			// Lua that nothing was pushed.
			ToLua.CheckArgsCount(L, 3);
			Game.Brivotra.UIModelManager obj = (Game.Brivotra.UIModelManager)ToLua.CheckObject(L, 1, typeof(Game.Brivotra.UIModelManager));
			System.String arg0 = ToLua.CheckString(L, 2);
			System.String arg1 = ToLua.CheckString(L, 3);
			obj.UnLoad(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetAssetObject(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 6);
			Game.Brivotra.UIModelManager obj = (Game.Brivotra.UIModelManager)ToLua.CheckObject(L, 1, typeof(Game.Brivotra.UIModelManager));
			System.String arg0 = ToLua.CheckString(L, 2);
			Resource.ResourceCallback arg1 = null;
			// The callback slot takes two kinds of value. A raw Lua function is wrapped into a new
			// delegate. Anything else must already be a ResourceCallback userdata, or CheckObject
			// raises.
			LuaTypes funcType2 = LuaDLL.lua_type(L, 3);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 arg1 = (Resource.ResourceCallback)ToLua.CheckObject(L, 3, typeof(Resource.ResourceCallback));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 3);
				arg1 = DelegateFactory.CreateDelegate(typeof(Resource.ResourceCallback), func) as Resource.ResourceCallback;
			}

			// luaL_checkboolean raises unless the value is a Lua boolean, so passing 0 or 1 here
			// fails.
			bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
			System.String arg3 = ToLua.CheckString(L, 5);
			// ToVarObject takes whatever Lua value sits at index 6 and performs no type check, so
			// any value reaches GetAssetObject unchanged.
			System.Object arg4 = ToLua.ToVarObject(L, 6);
			obj.GetAssetObject(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetUIGameObject(IntPtr L)
	{
		try
		{
			// Seven slots: self, the string name, the callback, a parent GameObject, a boolean, a
			// second string, and an arbitrary object.
			ToLua.CheckArgsCount(L, 7);
			Game.Brivotra.UIModelManager obj = (Game.Brivotra.UIModelManager)ToLua.CheckObject(L, 1, typeof(Game.Brivotra.UIModelManager));
			System.String arg0 = ToLua.CheckString(L, 2);
			Game.Brivotra.UIModelManager.LoadUIFinish arg1 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 3);

			// The non-function branch is where a delegate made earlier with the LoadUIFinish
			// function registered above can be passed in place of a raw Lua function.
			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 arg1 = (Game.Brivotra.UIModelManager.LoadUIFinish)ToLua.CheckObject(L, 3, typeof(Game.Brivotra.UIModelManager.LoadUIFinish));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 3);
				arg1 = DelegateFactory.CreateDelegate(typeof(Game.Brivotra.UIModelManager.LoadUIFinish), func) as Game.Brivotra.UIModelManager.LoadUIFinish;
			}

			// CheckUnityObject requires a UnityEngine.GameObject at index 4 and raises for any
			// other type.
			UnityEngine.GameObject arg2 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 4, typeof(UnityEngine.GameObject));
			bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
			System.String arg4 = ToLua.CheckString(L, 6);
			System.Object arg5 = ToLua.ToVarObject(L, 7);
			obj.GetUIGameObject(arg0, arg1, arg2, arg3, arg4, arg5);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int DestroyUIGameObject(IntPtr L)
	{
		try
		{
			// Overloads are told apart by the argument count first and the argument types second.
			// For example, obj:DestroyUIGameObject("name", go) gives count 3 with types (manager,
			// string, GameObject), so the second branch handles it.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(Game.Brivotra.UIModelManager), typeof(UnityEngine.GameObject)))
			{
				// CheckTypes has already validated every slot, so the unchecked ToObject calls
				// here cannot return a value of the wrong type.
				Game.Brivotra.UIModelManager obj = (Game.Brivotra.UIModelManager)ToLua.ToObject(L, 1);
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.ToObject(L, 2);
				obj.DestroyUIGameObject(arg0);
				return 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(Game.Brivotra.UIModelManager), typeof(string), typeof(UnityEngine.GameObject)))
			{
				Game.Brivotra.UIModelManager obj = (Game.Brivotra.UIModelManager)ToLua.ToObject(L, 1);
				string arg0 = ToLua.ToString(L, 2);
				UnityEngine.GameObject arg1 = (UnityEngine.GameObject)ToLua.ToObject(L, 3);
				obj.DestroyUIGameObject(arg0, arg1);
				return 0;
			}
			else if (count == 4 && TypeChecker.CheckTypes(L, 1, typeof(Game.Brivotra.UIModelManager), typeof(string), typeof(UnityEngine.GameObject), typeof(bool)))
			{
				Game.Brivotra.UIModelManager obj = (Game.Brivotra.UIModelManager)ToLua.ToObject(L, 1);
				string arg0 = ToLua.ToString(L, 2);
				UnityEngine.GameObject arg1 = (UnityEngine.GameObject)ToLua.ToObject(L, 3);
				// lua_toboolean is safe after CheckTypes confirmed a bool at index 4; here it only
				// reads the value.
				bool arg2 = LuaDLL.lua_toboolean(L, 4);
				obj.DestroyUIGameObject(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5 && TypeChecker.CheckTypes(L, 1, typeof(Game.Brivotra.UIModelManager), typeof(string), typeof(UnityEngine.GameObject), typeof(bool), typeof(bool)))
			{
				Game.Brivotra.UIModelManager obj = (Game.Brivotra.UIModelManager)ToLua.ToObject(L, 1);
				string arg0 = ToLua.ToString(L, 2);
				UnityEngine.GameObject arg1 = (UnityEngine.GameObject)ToLua.ToObject(L, 3);
				bool arg2 = LuaDLL.lua_toboolean(L, 4);
				bool arg3 = LuaDLL.lua_toboolean(L, 5);
				obj.DestroyUIGameObject(arg0, arg1, arg2, arg3);
				return 0;
			}
			else
			{
				// Reached for counts of 0, 1 or above 5, and also when the count matches but a
				// slot has the wrong type.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Game.Brivotra.UIModelManager.DestroyUIGameObject");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int AddChild(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The one-GameObject and two-GameObject forms differ only in count. The returned
			// GameObject is pushed, so Lua receives one value.
			if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(Game.Brivotra.UIModelManager), typeof(UnityEngine.GameObject)))
			{
				Game.Brivotra.UIModelManager obj = (Game.Brivotra.UIModelManager)ToLua.ToObject(L, 1);
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.ToObject(L, 2);
				UnityEngine.GameObject o = obj.AddChild(arg0);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(Game.Brivotra.UIModelManager), typeof(UnityEngine.GameObject), typeof(UnityEngine.GameObject)))
			{
				Game.Brivotra.UIModelManager obj = (Game.Brivotra.UIModelManager)ToLua.ToObject(L, 1);
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.ToObject(L, 2);
				UnityEngine.GameObject arg1 = (UnityEngine.GameObject)ToLua.ToObject(L, 3);
				UnityEngine.GameObject o = obj.AddChild(arg0, arg1);
				ToLua.Push(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Game.Brivotra.UIModelManager.AddChild");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Lua_ToString(IntPtr L)
	{
		// This runs with no try block. A nil or non-object self yields a null obj, and then Lua
		// gets nil instead of a string.
		object obj = ToLua.ToObject(L, 1);

		if (obj != null)
		{
			LuaDLL.lua_pushstring(L, obj.ToString());
		}
		else
		{
			LuaDLL.lua_pushnil(L);
		}

		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_strAtlasPath(IntPtr L)
	{
		try
		{
			// A static field, so no self is read from the stack. Lua reads it as
			// UIModelManager.strAtlasPath.
			LuaDLL.lua_pushstring(L, Game.Brivotra.UIModelManager.strAtlasPath);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_strPrefabPath(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, Game.Brivotra.UIModelManager.strPrefabPath);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_Instance(IntPtr L)
	{
		try
		{
			// Pushes whatever the static Instance holds at the moment of the read. Nothing is
			// cached on the Lua side by this getter.
			ToLua.PushObject(L, Game.Brivotra.UIModelManager.Instance);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Game_Brivotra_UIModelManager_LoadUIFinish(IntPtr L)
	{
		try
		{
			// CheckLuaFunction raises unless index 1 holds a Lua function. The delegate it
			// produces is pushed back as userdata.
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			Delegate arg0 = DelegateFactory.CreateDelegate(typeof(Game.Brivotra.UIModelManager.LoadUIFinish), func);
			ToLua.Push(L, arg0);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
