/*
 * Exposes the NxActiveEventListener MonoBehaviour to Lua. Get returns the listener for a
 * GameObject, and current is a static property Lua can read and write. onAwake, onActiveSelf and
 * onDestroy are instance properties whose getters and setters take the listener at stack index 1,
 * with setters taking the new value at index 2. Lua functions assigned to those properties, or
 * passed to the VoidDelegate and BoolDelegate constructors, are wrapped by DelegateFactory into
 * the matching delegate type. The __eq hook compares two values as UnityEngine.Object.
 */
using System;
using LuaInterface;

/// <summary>
/// Binds the Game.Brivotra.NxActiveEventListener component so Lua can attach callbacks for awake,
/// activation and destroy.
/// </summary>
public class Game_Brivotra_NxActiveEventListenerWrap
{
	public static void Register(LuaState L)
	{
		// The class is registered with UnityEngine.MonoBehaviour as its base type.
		L.BeginClass(typeof(Game.Brivotra.NxActiveEventListener), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("Get", new LuaCSFunction(Get));
		L.RegFunction("__eq", new LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", Lua_ToString);
		// Each RegVar pairs a getter and a setter, so reading or assigning the property in Lua
		// calls the matching function below.
		L.RegVar("current", new LuaCSFunction(get_current), new LuaCSFunction(set_current));
		L.RegVar("onAwake", new LuaCSFunction(get_onAwake), new LuaCSFunction(set_onAwake));
		L.RegVar("onActiveSelf", new LuaCSFunction(get_onActiveSelf), new LuaCSFunction(set_onActiveSelf));
		L.RegVar("onDestroy", new LuaCSFunction(get_onDestroy), new LuaCSFunction(set_onDestroy));
		// These let Lua build a typed delegate from a function explicitly, not only through
		// property assignment.
		L.RegFunction("VoidDelegate", new LuaCSFunction(Game_Brivotra_NxActiveEventListener_VoidDelegate));
		L.RegFunction("BoolDelegate", new LuaCSFunction(Game_Brivotra_NxActiveEventListener_BoolDelegate));
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Get(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// CheckUnityObject raises a Lua error unless the single argument is a GameObject.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			Game.Brivotra.NxActiveEventListener o = Game.Brivotra.NxActiveEventListener.Get(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
        }
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Both values are read without a type check and cast to UnityEngine.Object. A value of
			// another type throws InvalidCastException, which becomes a Lua error. Because both
			// static types are UnityEngine.Object, == uses Unity's overloaded operator rather than
			// plain reference comparison.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
        }
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Lua_ToString(IntPtr L)
	{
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
	static int get_current(IntPtr L)
	{
		try
		{
			// The value is static, so any arguments on the stack are ignored.
			ToLua.Push(L, Game.Brivotra.NxActiveEventListener.current);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
        }
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_onAwake(IntPtr L)
	{
		object obj = null;

		try
		{
			// obj is declared outside the try block so the catch can tell a nil receiver apart
			// from other failures. If ToObject yields null, the cast still succeeds, o.onAwake
			// throws, and Lua sees "attempt to index onAwake on a nil value". Any other exception
			// keeps its own message.
			obj = ToLua.ToObject(L, 1);
			Game.Brivotra.NxActiveEventListener o = (Game.Brivotra.NxActiveEventListener)obj;
			Game.Brivotra.NxActiveEventListener.VoidDelegate ret = o.onAwake;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index onAwake on a nil value");
        }
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_onActiveSelf(IntPtr L)
	{
		object obj = null;

		try
		{
			// Uses the same nil-receiver handling as get_onAwake, but reads the BoolDelegate field
			// onActiveSelf.
			obj = ToLua.ToObject(L, 1);
			Game.Brivotra.NxActiveEventListener o = (Game.Brivotra.NxActiveEventListener)obj;
			Game.Brivotra.NxActiveEventListener.BoolDelegate ret = o.onActiveSelf;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index onActiveSelf on a nil value");
        }
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_onDestroy(IntPtr L)
	{
		object obj = null;

		try
		{
			// Uses the same nil-receiver handling as get_onAwake for the onDestroy field.
			obj = ToLua.ToObject(L, 1);
			Game.Brivotra.NxActiveEventListener o = (Game.Brivotra.NxActiveEventListener)obj;
			Game.Brivotra.NxActiveEventListener.VoidDelegate ret = o.onDestroy;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index onDestroy on a nil value");
        }
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_current(IntPtr L)
	{
		try
		{
			// The assigned value is at index 2. Index 1 is not read because the field is static.
			// CheckUnityObject raises a Lua error unless the value is an NxActiveEventListener.
			Game.Brivotra.NxActiveEventListener arg0 = (Game.Brivotra.NxActiveEventListener)ToLua.CheckUnityObject(L, 2, typeof(Game.Brivotra.NxActiveEventListener));
			Game.Brivotra.NxActiveEventListener.current = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
        }
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_onAwake(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			Game.Brivotra.NxActiveEventListener o = (Game.Brivotra.NxActiveEventListener)obj;
			Game.Brivotra.NxActiveEventListener.VoidDelegate arg0 = null;
			// A Lua function is wrapped into a new VoidDelegate. Any other value must already be a
			// VoidDelegate, or CheckObject raises an error. The assignment replaces whatever
			// delegate was stored before instead of adding to it.
			LuaTypes funcType2 =  LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 arg0 = (Game.Brivotra.NxActiveEventListener.VoidDelegate)ToLua.CheckObject(L, 2, typeof(Game.Brivotra.NxActiveEventListener.VoidDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = (Game.Brivotra.NxActiveEventListener.VoidDelegate)DelegateFactory.CreateDelegate(typeof(Game.Brivotra.NxActiveEventListener.VoidDelegate), func);
			}

			o.onAwake = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index onAwake on a nil value");
        }
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_onActiveSelf(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			Game.Brivotra.NxActiveEventListener o = (Game.Brivotra.NxActiveEventListener)obj;
			Game.Brivotra.NxActiveEventListener.BoolDelegate arg0 = null;
			// Uses the same conversion as set_onAwake, producing a BoolDelegate that replaces the
			// current onActiveSelf.
			LuaTypes funcType2 =  LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 arg0 = (Game.Brivotra.NxActiveEventListener.BoolDelegate)ToLua.CheckObject(L, 2, typeof(Game.Brivotra.NxActiveEventListener.BoolDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = (Game.Brivotra.NxActiveEventListener.BoolDelegate)DelegateFactory.CreateDelegate(typeof(Game.Brivotra.NxActiveEventListener.BoolDelegate), func);
			}

			o.onActiveSelf = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index onActiveSelf on a nil value");
        }
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_onDestroy(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			Game.Brivotra.NxActiveEventListener o = (Game.Brivotra.NxActiveEventListener)obj;
			Game.Brivotra.NxActiveEventListener.VoidDelegate arg0 = null;
			// Uses the same conversion as set_onAwake, and the result replaces the current
			// onDestroy delegate.
			LuaTypes funcType2 =  LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 arg0 = (Game.Brivotra.NxActiveEventListener.VoidDelegate)ToLua.CheckObject(L, 2, typeof(Game.Brivotra.NxActiveEventListener.VoidDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = (Game.Brivotra.NxActiveEventListener.VoidDelegate)DelegateFactory.CreateDelegate(typeof(Game.Brivotra.NxActiveEventListener.VoidDelegate), func);
			}

			o.onDestroy = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index onDestroy on a nil value");
        }
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Game_Brivotra_NxActiveEventListener_VoidDelegate(IntPtr L)
	{
		try
		{
			// CheckLuaFunction raises a Lua error unless argument 1 is a function. The wrapped
			// delegate is pushed back so Lua can keep it and assign it to a property later.
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			Delegate d = DelegateFactory.CreateDelegate(typeof(Game.Brivotra.NxActiveEventListener.VoidDelegate), func);
		    ToLua.Push(L, d);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
        }
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Game_Brivotra_NxActiveEventListener_BoolDelegate(IntPtr L)
	{
		try
		{
			// Same as the VoidDelegate constructor, but produces a BoolDelegate.
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			Delegate d = DelegateFactory.CreateDelegate(typeof(Game.Brivotra.NxActiveEventListener.BoolDelegate), func);
		    ToLua.Push(L, d);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
        }
	}
}
