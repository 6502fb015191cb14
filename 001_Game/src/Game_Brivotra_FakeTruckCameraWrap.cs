/*
 * Exposes FakeTruckCamera to Lua as a value type with position and forward fields, following the
 * same pattern as the branch camera binding. Getters unbox a copy from slot 1 and push the vector,
 * and setters change a copy and store it back with SetBack. A nil receiver produces an
 * index-on-nil error that names the field.
 */
using System;
using LuaInterface;
using UnityEngine;

public class Game_Brivotra_FakeTruckCameraWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(Game.Brivotra.FakeTruckCamera), null, null);
        L.RegFunction("New", new LuaCSFunction(_CreateGame_Brivotra_FakeTruckCamera));
        L.RegFunction("__tostring", new LuaCSFunction(Lua_ToString));
        L.RegVar("position", new LuaCSFunction(get_position), new LuaCSFunction(set_position));
        L.RegVar("forward", new LuaCSFunction(get_forward), new LuaCSFunction(set_forward));
        L.EndClass();
    }

    /// <summary>
    /// Pushes a default struct by value with zero vectors; any arguments are not checked.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int _CreateGame_Brivotra_FakeTruckCamera(IntPtr L)
    {
        Game.Brivotra.FakeTruckCamera obj = new Game.Brivotra.FakeTruckCamera();
        ToLua.PushValue(L, obj);
        return 1;
    }

    /// <summary>
    /// Returns nil when slot 1 yields no object, and otherwise the struct's ToString text.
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

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int get_position(IntPtr L)
    {
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            Game.Brivotra.FakeTruckCamera obj = (Game.Brivotra.FakeTruckCamera)o;
            Vector3 value = obj.position;
            ToLua.Push(L, value);
            return 1;
        }
        catch (Exception e)
        {
            // o is still null only when ToObject returned null, and that case selects the
            // nil-value message.
            return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index position on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int get_forward(IntPtr L)
    {
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            Game.Brivotra.FakeTruckCamera obj = (Game.Brivotra.FakeTruckCamera)o;
            Vector3 value = obj.forward;
            ToLua.Push(L, value);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index forward on a nil value");
        }
    }

    /// <summary>
    /// Slot 2 is converted to a Vector3 through ToLua.ToVector3.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int set_position(IntPtr L)
    {
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            Game.Brivotra.FakeTruckCamera obj = (Game.Brivotra.FakeTruckCamera)o;
            Vector3 value = ToLua.ToVector3(L, 2);
            obj.position = value;
            // Stores the modified copy back into the value in slot 1. Without this line the Lua
            // position would stay unchanged.
            ToLua.SetBack(L, 1, obj);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index position on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int set_forward(IntPtr L)
    {
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            Game.Brivotra.FakeTruckCamera obj = (Game.Brivotra.FakeTruckCamera)o;
            Vector3 value = ToLua.ToVector3(L, 2);
            obj.forward = value;
            // Needs the same write-back as set_position, because obj is a copy.
            ToLua.SetBack(L, 1, obj);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index forward on a nil value");
        }
    }
}
