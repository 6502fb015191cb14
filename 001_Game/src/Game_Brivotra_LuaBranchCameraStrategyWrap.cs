/*
 * Exposes a camera strategy object to Lua. Register builds a class table whose functions forward
 * Lua calls to the C# instance. Lua can read and replace the StartCall, RenderCall, ProcessCall
 * and EndCall fields, and the four ...CallBack entries turn a Lua function into the matching
 * delegate type. Each method callback expects the target instance in stack slot 1, checks and
 * converts the remaining slots, calls the C# member and returns the number of values it pushed.
 * Every callback except __tostring catches C# exceptions and converts them into Lua errors, so a
 * bad argument surfaces as an error in the calling script.
 */
using System;
using LuaInterface;

/// <summary>
/// Binds Game.Brivotra.LuaBranchCameraStrategy to Lua; each callback reads its arguments from the Lua
/// stack and returns how many results it pushed.
/// </summary>
public class Game_Brivotra_LuaBranchCameraStrategyWrap
{
	public static void Register(LuaState L)
	{
		// Every registration must sit between BeginClass and EndClass, which closes the class
		// table; a function registered after EndClass would not land on this class.
		L.BeginClass(typeof(Game.Brivotra.LuaBranchCameraStrategy), typeof(System.Object), null);
		L.RegFunction("Start", Start);
		L.RegFunction("Render", Render);
		L.RegFunction("OnProcess", OnProcess);
		L.RegFunction("End", End);
		L.RegFunction("New", _CreateGame_Brivotra_LuaBranchCameraStrategy);
		L.RegFunction("__tostring", Lua_ToString);
		// Each RegVar pairs a getter and a setter, so Lua code can read and assign the delegate
		// fields with plain field syntax, for example strategy.StartCall = fn.
		L.RegVar("StartCall", get_StartCall, set_StartCall);
		L.RegVar("RenderCall", get_RenderCall, set_RenderCall);
		L.RegVar("ProcessCall", get_ProcessCall, set_ProcessCall);
		L.RegVar("EndCall", get_EndCall, set_EndCall);
		// These register constructors for the four nested delegate types under the class table, so
		// Lua can build a typed delegate from a function before handing it to a setter.
		L.RegFunction("EndCallBack", Game_Brivotra_LuaBranchCameraStrategy_EndCallBack);
		L.RegFunction("ProcessCallBack", Game_Brivotra_LuaBranchCameraStrategy_ProcessCallBack);
		L.RegFunction("RenderCallBack", Game_Brivotra_LuaBranchCameraStrategy_RenderCallBack);
		L.RegFunction("StartCallBack", Game_Brivotra_LuaBranchCameraStrategy_StartCallBack);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateGame_Brivotra_LuaBranchCameraStrategy(IntPtr L)
	{
		try
		{
			// lua_gettop counts the values on the stack, so New() sees 0 and builds an instance,
			// while New(1) sees 1 and raises a Lua error with the message below.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Game.Brivotra.LuaBranchCameraStrategy obj = new Game.Brivotra.LuaBranchCameraStrategy();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Game.Brivotra.LuaBranchCameraStrategy.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Start(IntPtr L)
	{
		try
		{
			// Exactly three stack values are required: the strategy, a FakeBranchCamera and a
			// number. Any other count raises a Lua error before anything is read.
			ToLua.CheckArgsCount(L, 3);
			Game.Brivotra.LuaBranchCameraStrategy obj = (Game.Brivotra.LuaBranchCameraStrategy)ToLua.CheckObject(L, 1, typeof(Game.Brivotra.LuaBranchCameraStrategy));
			Game.Brivotra.FakeBranchCamera opt0 = (Game.Brivotra.FakeBranchCamera)ToLua.CheckObject(L, 2, typeof(Game.Brivotra.FakeBranchCamera));
			// The Lua number is a double, and it is narrowed to float here, so any precision
			// beyond single precision is lost.
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			// The camera is passed by ref, so Start may replace it. Pushing opt0 afterwards
			// returns the value as it stands after the call, and Lua receives it as the single
			// result.
			obj.Start(ref opt0,arg1);
			ToLua.PushValue(L, opt0);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Render(IntPtr L)
	{
		try
		{
			// Four values are required: the strategy, the camera and two numbers, each of which is
			// narrowed to float.
			ToLua.CheckArgsCount(L, 4);
			Game.Brivotra.LuaBranchCameraStrategy obj = (Game.Brivotra.LuaBranchCameraStrategy)ToLua.CheckObject(L, 1, typeof(Game.Brivotra.LuaBranchCameraStrategy));
			Game.Brivotra.FakeBranchCamera opt0 = (Game.Brivotra.FakeBranchCamera)ToLua.CheckObject(L, 2, typeof(Game.Brivotra.FakeBranchCamera));
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			// Two results are pushed in this order: first the bool that Render returns, then the
			// camera as it stands after the ref call. A Lua caller therefore reads them as ok, cam
			// = s:Render(cam, a, b).
			bool o = obj.Render(ref opt0,arg1,arg2);
			LuaDLL.lua_pushboolean(L, o);
			ToLua.PushValue(L, opt0);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnProcess(IntPtr L)
	{
		try
		{
			// Takes the same arguments as Render, but the camera is passed by value and nothing is
			// pushed, so Lua gets no results from OnProcess.
			ToLua.CheckArgsCount(L, 4);
			Game.Brivotra.LuaBranchCameraStrategy obj = (Game.Brivotra.LuaBranchCameraStrategy)ToLua.CheckObject(L, 1, typeof(Game.Brivotra.LuaBranchCameraStrategy));
			Game.Brivotra.FakeBranchCamera arg0 = (Game.Brivotra.FakeBranchCamera)ToLua.CheckObject(L, 2, typeof(Game.Brivotra.FakeBranchCamera));
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			obj.OnProcess(arg0,arg1,arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int End(IntPtr L)
	{
		try
		{
			// Only the instance is accepted; any extra value makes the count check raise a Lua
			// error.
			ToLua.CheckArgsCount(L, 1);
			Game.Brivotra.LuaBranchCameraStrategy obj = (Game.Brivotra.LuaBranchCameraStrategy)ToLua.CheckObject(L, 1, typeof(Game.Brivotra.LuaBranchCameraStrategy));
			obj.End();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_ToString(IntPtr L)
	{
		// The type in slot 1 is not checked. When slot 1 holds no C# object, nil is pushed instead
		// of a string, so __tostring always yields exactly one value. Unlike the other callbacks,
		// this one has no try block around ToString.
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

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_StartCall(IntPtr L)
	{
		// o is declared outside the try so the catch can tell a nil receiver from other failures.
		// If ToObject yields null, the cast passes, reading obj.StartCall throws, o is still null,
		// and Lua sees "attempt to index StartCall on a nil value". A non-null object of another
		// type fails the cast instead, and that exception's message is reported.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Game.Brivotra.LuaBranchCameraStrategy obj = (Game.Brivotra.LuaBranchCameraStrategy)o;
			Game.Brivotra.LuaBranchCameraStrategy.StartCallBack ret = obj.StartCall;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index StartCall on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RenderCall(IntPtr L)
	{
		// Handles a nil receiver the same way as get_StartCall, for the RenderCall field.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Game.Brivotra.LuaBranchCameraStrategy obj = (Game.Brivotra.LuaBranchCameraStrategy)o;
			Game.Brivotra.LuaBranchCameraStrategy.RenderCallBack ret = obj.RenderCall;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index RenderCall on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ProcessCall(IntPtr L)
	{
		// Handles a nil receiver the same way as get_StartCall, for the ProcessCall field.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Game.Brivotra.LuaBranchCameraStrategy obj = (Game.Brivotra.LuaBranchCameraStrategy)o;
			Game.Brivotra.LuaBranchCameraStrategy.ProcessCallBack ret = obj.ProcessCall;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index ProcessCall on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EndCall(IntPtr L)
	{
		// Handles a nil receiver the same way as get_StartCall, for the EndCall field.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Game.Brivotra.LuaBranchCameraStrategy obj = (Game.Brivotra.LuaBranchCameraStrategy)o;
			Game.Brivotra.LuaBranchCameraStrategy.EndCallBack ret = obj.EndCall;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index EndCall on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_StartCall(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Game.Brivotra.LuaBranchCameraStrategy obj = (Game.Brivotra.LuaBranchCameraStrategy)o;
			Game.Brivotra.LuaBranchCameraStrategy.StartCallBack arg0 = null;
			// The new value in slot 2 takes one of two paths. A raw Lua function is wrapped by
			// DelegateFactory into a StartCallBack; any other value goes through CheckObject
			// against the StartCallBack type. For example, strategy.StartCall = function() end
			// takes the first path, and a delegate made with StartCallBack(fn) takes the second.
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 arg0 = (Game.Brivotra.LuaBranchCameraStrategy.StartCallBack)ToLua.CheckObject(L, 2, typeof(Game.Brivotra.LuaBranchCameraStrategy.StartCallBack));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(Game.Brivotra.LuaBranchCameraStrategy.StartCallBack), func) as Game.Brivotra.LuaBranchCameraStrategy.StartCallBack;
			}

			obj.StartCall = arg0;
			return 0;
		}
		catch(Exception e)
		{
			// As in the getters, a null receiver is reported as an attempt to index StartCall on
			// nil, and other failures keep their own message.
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index StartCall on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_RenderCall(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Game.Brivotra.LuaBranchCameraStrategy obj = (Game.Brivotra.LuaBranchCameraStrategy)o;
			Game.Brivotra.LuaBranchCameraStrategy.RenderCallBack arg0 = null;
			// Uses the same two paths as set_StartCall, producing a RenderCallBack.
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 arg0 = (Game.Brivotra.LuaBranchCameraStrategy.RenderCallBack)ToLua.CheckObject(L, 2, typeof(Game.Brivotra.LuaBranchCameraStrategy.RenderCallBack));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(Game.Brivotra.LuaBranchCameraStrategy.RenderCallBack), func) as Game.Brivotra.LuaBranchCameraStrategy.RenderCallBack;
			}

			obj.RenderCall = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index RenderCall on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ProcessCall(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Game.Brivotra.LuaBranchCameraStrategy obj = (Game.Brivotra.LuaBranchCameraStrategy)o;
			Game.Brivotra.LuaBranchCameraStrategy.ProcessCallBack arg0 = null;
			// Uses the same two paths as set_StartCall, producing a ProcessCallBack.
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 arg0 = (Game.Brivotra.LuaBranchCameraStrategy.ProcessCallBack)ToLua.CheckObject(L, 2, typeof(Game.Brivotra.LuaBranchCameraStrategy.ProcessCallBack));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(Game.Brivotra.LuaBranchCameraStrategy.ProcessCallBack), func) as Game.Brivotra.LuaBranchCameraStrategy.ProcessCallBack;
			}

			obj.ProcessCall = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index ProcessCall on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_EndCall(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Game.Brivotra.LuaBranchCameraStrategy obj = (Game.Brivotra.LuaBranchCameraStrategy)o;
			Game.Brivotra.LuaBranchCameraStrategy.EndCallBack arg0 = null;
			// Uses the same two paths as set_StartCall, producing an EndCallBack.
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 arg0 = (Game.Brivotra.LuaBranchCameraStrategy.EndCallBack)ToLua.CheckObject(L, 2, typeof(Game.Brivotra.LuaBranchCameraStrategy.EndCallBack));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(Game.Brivotra.LuaBranchCameraStrategy.EndCallBack), func) as Game.Brivotra.LuaBranchCameraStrategy.EndCallBack;
			}

			obj.EndCall = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index EndCall on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Game_Brivotra_LuaBranchCameraStrategy_EndCallBack(IntPtr L)
	{
		try
		{
			// CheckLuaFunction raises a Lua error unless slot 1 is a Lua function. The wrapped
			// delegate is pushed as the single result, so Lua can pass it where an EndCallBack is
			// expected, such as an assignment to strategy.EndCall.
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			Delegate arg0 = DelegateFactory.CreateDelegate(typeof(Game.Brivotra.LuaBranchCameraStrategy.EndCallBack), func);
			ToLua.Push(L, arg0);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Game_Brivotra_LuaBranchCameraStrategy_ProcessCallBack(IntPtr L)
	{
		try
		{
			// Builds a ProcessCallBack from the Lua function in slot 1, in the same way as the
			// EndCallBack constructor.
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			Delegate arg0 = DelegateFactory.CreateDelegate(typeof(Game.Brivotra.LuaBranchCameraStrategy.ProcessCallBack), func);
			ToLua.Push(L, arg0);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Game_Brivotra_LuaBranchCameraStrategy_RenderCallBack(IntPtr L)
	{
		try
		{
			// Builds a RenderCallBack from the Lua function in slot 1, in the same way as the
			// EndCallBack constructor.
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			Delegate arg0 = DelegateFactory.CreateDelegate(typeof(Game.Brivotra.LuaBranchCameraStrategy.RenderCallBack), func);
			ToLua.Push(L, arg0);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Game_Brivotra_LuaBranchCameraStrategy_StartCallBack(IntPtr L)
	{
		try
		{
			// Builds a StartCallBack from the Lua function in slot 1, in the same way as the
			// EndCallBack constructor.
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			Delegate arg0 = DelegateFactory.CreateDelegate(typeof(Game.Brivotra.LuaBranchCameraStrategy.StartCallBack), func);
			ToLua.Push(L, arg0);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
