/*
 * Registers Lua bindings for the static members of Game.Brivotra.NetLuaInterface, plus a
 * zero-argument constructor and a tostring hook. Register opens a class table with BeginClass,
 * adds each callback and closes it with EndClass, so it has to run on a LuaState before Lua
 * scripts touch these names. The four proto callbacks read a 16-bit message id and a handler,
 * which is either an OnLuaSocketMessage delegate already held by Lua or a plain Lua function
 * wrapped into one. The four send callbacks each choose between an id-only overload and an
 * id-plus-ByteBuffer overload from the argument count and types.
 */
using System;
using LuaInterface;

/// <summary>
/// Binds the static members of Game.Brivotra.NetLuaInterface into Lua. Every callback returns the
/// number of values it pushes, and any C# exception is turned into a Lua error so it never unwinds
/// through native Lua frames.
/// </summary>
public class Game_Brivotra_NetLuaInterfaceWrap
{
	/// <summary>
	/// Every RegFunction call must stay between BeginClass and EndClass, which open and close the
	/// table for NetLuaInterface with System.Object as its base type.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Game.Brivotra.NetLuaInterface), typeof(System.Object), null);
		L.RegFunction("AddProto", new LuaCSFunction(AddProto));
		L.RegFunction("RemoveProto", new LuaCSFunction(RemoveProto));
		L.RegFunction("AddNxDataProto", new LuaCSFunction(AddNxDataProto));
		L.RegFunction("RemoveNxDataProto", new LuaCSFunction(RemoveNxDataProto));
		L.RegFunction("SendMessage", new LuaCSFunction(SendMessage));
		L.RegFunction("SendLoginMessage", new LuaCSFunction(SendLoginMessage));
		L.RegFunction("SendChatMessage", new LuaCSFunction(SendChatMessage));
		L.RegFunction("SendLoginChatMessage", new LuaCSFunction(SendLoginChatMessage));
		// New is the constructor Lua calls, and __tostring makes Lua's tostring show the C#
		// ToString text.
		L.RegFunction("New", _CreateGame_Brivotra_NetLuaInterface);
		L.RegFunction("__tostring", Lua_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateGame_Brivotra_NetLuaInterface(IntPtr L)
	{
		try
		{
			// Only a call with no Lua arguments builds an object: New() pushes one value and
			// returns 1, while New(5) raises a Lua error.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Game.Brivotra.NetLuaInterface obj = new Game.Brivotra.NetLuaInterface();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Game.Brivotra.NetLuaInterface.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
        }
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AddProto(IntPtr L)
	{
		try
		{
			// Exactly two arguments are required, and luaL_checknumber raises a Lua error if the
			// first is not a number. The Lua number is a double, so the cast to UInt16 drops any
			// fraction: 12.7 becomes id 12.
			ToLua.CheckArgsCount(L, 2);
			UInt16 arg0 = (UInt16)LuaDLL.luaL_checknumber(L, 1);
			Game.Brivotra.OnLuaSocketMessage arg1 = null;
			LuaTypes funcType2 =  LuaDLL.lua_type(L, 2);

			// A value that is not a Lua function must already be an OnLuaSocketMessage delegate,
			// or CheckObject raises an error. A Lua function is wrapped by DelegateFactory into a
			// new delegate.
			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 arg1 = (Game.Brivotra.OnLuaSocketMessage)ToLua.CheckObject(L, 2, typeof(Game.Brivotra.OnLuaSocketMessage));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg1 = (Game.Brivotra.OnLuaSocketMessage)DelegateFactory.CreateDelegate(typeof(Game.Brivotra.OnLuaSocketMessage), func);
			}

			Game.Brivotra.NetLuaInterface.AddProto(arg0,arg1);
			// Returning 0 tells Lua that no results were pushed.
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
        }
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RemoveProto(IntPtr L)
	{
		try
		{
			// Builds the id and handler the same way AddProto does before passing them to
			// RemoveProto.
			ToLua.CheckArgsCount(L, 2);
			UInt16 arg0 = (UInt16)LuaDLL.luaL_checknumber(L, 1);
			Game.Brivotra.OnLuaSocketMessage arg1 = null;
			LuaTypes funcType2 =  LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 arg1 = (Game.Brivotra.OnLuaSocketMessage)ToLua.CheckObject(L, 2, typeof(Game.Brivotra.OnLuaSocketMessage));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg1 = (Game.Brivotra.OnLuaSocketMessage)DelegateFactory.CreateDelegate(typeof(Game.Brivotra.OnLuaSocketMessage), func);
			}

			Game.Brivotra.NetLuaInterface.RemoveProto(arg0,arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
        }
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AddNxDataProto(IntPtr L)
	{
		try
		{
			// Uses the same argument conversion as AddProto, but the id and handler go to
			// AddNxDataProto.
			ToLua.CheckArgsCount(L, 2);
			UInt16 arg0 = (UInt16)LuaDLL.luaL_checknumber(L, 1);
			Game.Brivotra.OnLuaSocketMessage arg1 = null;
			LuaTypes funcType2 =  LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 arg1 = (Game.Brivotra.OnLuaSocketMessage)ToLua.CheckObject(L, 2, typeof(Game.Brivotra.OnLuaSocketMessage));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg1 = (Game.Brivotra.OnLuaSocketMessage)DelegateFactory.CreateDelegate(typeof(Game.Brivotra.OnLuaSocketMessage), func);
			}

			Game.Brivotra.NetLuaInterface.AddNxDataProto(arg0,arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
        }
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RemoveNxDataProto(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UInt16 arg0 = (UInt16)LuaDLL.luaL_checknumber(L, 1);
			Game.Brivotra.OnLuaSocketMessage arg1 = null;
			LuaTypes funcType2 =  LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 arg1 = (Game.Brivotra.OnLuaSocketMessage)ToLua.CheckObject(L, 2, typeof(Game.Brivotra.OnLuaSocketMessage));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg1 = (Game.Brivotra.OnLuaSocketMessage)DelegateFactory.CreateDelegate(typeof(Game.Brivotra.OnLuaSocketMessage), func);
			}

			Game.Brivotra.NetLuaInterface.RemoveNxDataProto(arg0,arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
        }
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SendMessage(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Overloads are picked by count and type. SendMessage(10) takes the first branch,
			// SendMessage(10, buf) with a ByteBuffer takes the second, and SendMessage(10, "x")
			// matches neither. CheckTypes has already validated the arguments, so lua_tonumber is
			// used instead of a checking read.
			if (count == 1 && TypeChecker.CheckTypes(L, 1, typeof(UInt16)))
			{
				UInt16 arg0 = (UInt16)LuaDLL.lua_tonumber(L, 1);
				Game.Brivotra.NetLuaInterface.SendMessage(arg0);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(UInt16), typeof(ByteBuffer)))
			{
				UInt16 arg0 = (UInt16)LuaDLL.lua_tonumber(L, 1);
				ByteBuffer arg1 = (ByteBuffer)ToLua.ToObject(L, 2);
				Game.Brivotra.NetLuaInterface.SendMessage(arg0, arg1);
				return 0;
			}
			
			// Reached only when no overload matched. It raises a Lua error naming the method.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: Game.Brivotra.NetLuaInterface.SendMessage");
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
        }
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SendLoginMessage(IntPtr L)
	{
		try
		{
			// Uses the same overload selection as SendMessage, forwarding to SendLoginMessage.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1 && TypeChecker.CheckTypes(L, 1, typeof(UInt16)))
			{
				UInt16 arg0 = (UInt16)LuaDLL.lua_tonumber(L, 1);
				Game.Brivotra.NetLuaInterface.SendLoginMessage(arg0);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(UInt16), typeof(ByteBuffer)))
			{
				UInt16 arg0 = (UInt16)LuaDLL.lua_tonumber(L, 1);
				ByteBuffer arg1 = (ByteBuffer)ToLua.ToObject(L, 2);
				Game.Brivotra.NetLuaInterface.SendLoginMessage(arg0, arg1);
				return 0;
			}
			
			return LuaDLL.luaL_throw(L, "invalid arguments to method: Game.Brivotra.NetLuaInterface.SendLoginMessage");
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
        }
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SendChatMessage(IntPtr L)
	{
		try
		{
			// Uses the same overload selection as SendMessage, forwarding to SendChatMessage.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1 && TypeChecker.CheckTypes(L, 1, typeof(UInt16)))
			{
				UInt16 arg0 = (UInt16)LuaDLL.lua_tonumber(L, 1);
				Game.Brivotra.NetLuaInterface.SendChatMessage(arg0);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(UInt16), typeof(ByteBuffer)))
			{
				UInt16 arg0 = (UInt16)LuaDLL.lua_tonumber(L, 1);
				ByteBuffer arg1 = (ByteBuffer)ToLua.ToObject(L, 2);
				Game.Brivotra.NetLuaInterface.SendChatMessage(arg0, arg1);
				return 0;
			}
			
			return LuaDLL.luaL_throw(L, "invalid arguments to method: Game.Brivotra.NetLuaInterface.SendChatMessage");
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
        }
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SendLoginChatMessage(IntPtr L)
	{
		try
		{
			// Uses the same overload selection as SendMessage, forwarding to SendLoginChatMessage.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1 && TypeChecker.CheckTypes(L, 1, typeof(UInt16)))
			{
				UInt16 arg0 = (UInt16)LuaDLL.lua_tonumber(L, 1);
				Game.Brivotra.NetLuaInterface.SendLoginChatMessage(arg0);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(UInt16), typeof(ByteBuffer)))
			{
				UInt16 arg0 = (UInt16)LuaDLL.lua_tonumber(L, 1);
				ByteBuffer arg1 = (ByteBuffer)ToLua.ToObject(L, 2);
				Game.Brivotra.NetLuaInterface.SendLoginChatMessage(arg0, arg1);
				return 0;
			}
			
			return LuaDLL.luaL_throw(L, "invalid arguments to method: Game.Brivotra.NetLuaInterface.SendLoginChatMessage");
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
        }
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Lua_ToString(IntPtr L)
	{
		// This has no try block. When the value at index 1 does not map to a C# object, nil is
		// pushed instead of a string.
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
}
