/*
 * Binds CustomHeadManager to Lua through ToLua. Register declares the class with its methods, a
 * New constructor, __tostring and a read-only Instance field, and each one points at one of the
 * static callbacks below. Every method callback reads the receiver from stack slot 1, so Lua calls
 * them with colon syntax or an explicit self. Each one then checks and converts the remaining
 * arguments and forwards them to the C# method. Exceptions caught in a callback are passed to
 * toluaL_exception so they surface as Lua errors.
 */
using System;
using LuaInterface;
using UnityEngine;

public class Game_Brivotra_CustomHeadManagerWrap
{
    /// <summary>
    /// The null setter passed to RegVar makes Instance read-only from Lua, and the class is
    /// registered with object as its base.
    /// </summary>
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(Game.Brivotra.CustomHeadManager), typeof(object), null);
        L.RegFunction("ClearTexCache", new LuaCSFunction(ClearTexCache));
        L.RegFunction("ClearSmallTexCache", new LuaCSFunction(ClearSmallTexCache));
        L.RegFunction("ClearBigTexCache", new LuaCSFunction(ClearBigTexCache));
        L.RegFunction("UploadCustomHeadLua", new LuaCSFunction(UploadCustomHeadLua));
        L.RegFunction("UpdateCustomHeadLua", new LuaCSFunction(UpdateCustomHeadLua));
        L.RegFunction("Clear", new LuaCSFunction(Clear));
        L.RegFunction("New", new LuaCSFunction(_CreateGame_Brivotra_CustomHeadManager));
        L.RegFunction("__tostring", new LuaCSFunction(Lua_ToString));
        L.RegVar("Instance", new LuaCSFunction(get_Instance), null);
        L.EndClass();
    }

    /// <summary>
    /// Accepts only a call with no arguments, and any argument raises a Lua error naming New. It
    /// returns 1 because exactly one value, the new manager, is pushed.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int _CreateGame_Brivotra_CustomHeadManager(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 0)
            {
                Game.Brivotra.CustomHeadManager obj = new Game.Brivotra.CustomHeadManager();
                ToLua.PushObject(L, obj);
                return 1;
            }
            return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Game.Brivotra.CustomHeadManager.New");
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    /// <summary>
    /// The single expected argument is the receiver. Returning 0 tells Lua that no results were
    /// pushed.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int ClearTexCache(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            Game.Brivotra.CustomHeadManager obj = (Game.Brivotra.CustomHeadManager)ToLua.CheckObject(L, 1, typeof(Game.Brivotra.CustomHeadManager));
            obj.ClearTexCache();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int ClearSmallTexCache(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            Game.Brivotra.CustomHeadManager obj = (Game.Brivotra.CustomHeadManager)ToLua.CheckObject(L, 1, typeof(Game.Brivotra.CustomHeadManager));
            obj.ClearSmallTexCache();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int ClearBigTexCache(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            Game.Brivotra.CustomHeadManager obj = (Game.Brivotra.CustomHeadManager)ToLua.CheckObject(L, 1, typeof(Game.Brivotra.CustomHeadManager));
            obj.ClearBigTexCache();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    /// <summary>
    /// Expects four slots: the receiver, a Texture2D, a mode string and a callback.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int UploadCustomHeadLua(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 4);
            Game.Brivotra.CustomHeadManager obj = (Game.Brivotra.CustomHeadManager)ToLua.CheckObject(L, 1, typeof(Game.Brivotra.CustomHeadManager));
            Texture2D bigPic = (Texture2D)ToLua.CheckUnityObject(L, 2, typeof(Texture2D));
            string mode = ToLua.CheckString(L, 3);
            Action<bool> result = null;
            // A Lua function in slot 4 is wrapped by DelegateFactory into an Action<bool>. Any
            // other value goes through CheckObject as an Action<bool> object.
            LuaTypes argType = LuaDLL.lua_type(L, 4);
            if (argType != LuaTypes.LUA_TFUNCTION)
            {
                result = (Action<bool>)ToLua.CheckObject(L, 4, typeof(Action<bool>));
            }
            else
            {
                LuaFunction func = ToLua.ToLuaFunction(L, 4);
                result = DelegateFactory.CreateDelegate(typeof(Action<bool>), func) as Action<bool>;
            }
            // Lua gets no direct result from this call; only the callback object is handed on.
            obj.UploadCustomHeadLua(bigPic, mode, result);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    /// <summary>
    /// Takes the receiver and one callback. As in UploadCustomHeadLua, a Lua function is wrapped by
    /// DelegateFactory, here as an Action&lt;bool, Texture2D&gt;.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int UpdateCustomHeadLua(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            Game.Brivotra.CustomHeadManager obj = (Game.Brivotra.CustomHeadManager)ToLua.CheckObject(L, 1, typeof(Game.Brivotra.CustomHeadManager));
            Action<bool, Texture2D> callback = null;
            LuaTypes argType = LuaDLL.lua_type(L, 2);
            if (argType != LuaTypes.LUA_TFUNCTION)
            {
                callback = (Action<bool, Texture2D>)ToLua.CheckObject(L, 2, typeof(Action<bool, Texture2D>));
            }
            else
            {
                LuaFunction func = ToLua.ToLuaFunction(L, 2);
                callback = DelegateFactory.CreateDelegate(typeof(Action<bool, Texture2D>), func) as Action<bool, Texture2D>;
            }
            obj.UpdateCustomHeadLua(callback);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int Clear(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            Game.Brivotra.CustomHeadManager obj = (Game.Brivotra.CustomHeadManager)ToLua.CheckObject(L, 1, typeof(Game.Brivotra.CustomHeadManager));
            obj.Clear();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    /// <summary>
    /// Not wrapped in try. It pushes the object's ToString text, or nil when slot 1 yields no
    /// object, and returns one value either way.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int Lua_ToString(IntPtr L)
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

    /// <summary>
    /// Reads the static Instance on each access, so Lua sees whatever the property holds at that
    /// moment.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int get_Instance(IntPtr L)
    {
        try
        {
            ToLua.PushObject(L, Game.Brivotra.CustomHeadManager.Instance);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }
}
