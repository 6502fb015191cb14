/*
 * Exposes the FakeBranchCamera struct to Lua as a value type with readable and writable position,
 * forward and result fields. Because the struct arrives boxed, each getter unboxes a copy from
 * slot 1 and pushes one field. Each setter edits its copy and writes the whole struct back with
 * SetBack. A nil or wrongly typed receiver makes the cast throw, and the catch reports either the
 * exception text or an index-on-nil message naming the field.
 */
using System;
using LuaInterface;
using UnityEngine;

public class Game_Brivotra_FakeBranchCameraWrap
{
    public static void Register(LuaState L)
    {
        // The base type is null, so the struct is registered without a parent class, unlike the
        // reference-type bindings that use object.
        L.BeginClass(typeof(Game.Brivotra.FakeBranchCamera), null, null);
        L.RegFunction("New", new LuaCSFunction(_CreateGame_Brivotra_FakeBranchCamera));
        L.RegFunction("__tostring", new LuaCSFunction(Lua_ToString));
        L.RegVar("position", new LuaCSFunction(get_position), new LuaCSFunction(set_position));
        L.RegVar("forward", new LuaCSFunction(get_forward), new LuaCSFunction(set_forward));
        L.RegVar("result", new LuaCSFunction(get_result), new LuaCSFunction(set_result));
        L.EndClass();
    }

    /// <summary>
    /// Ignores any arguments and pushes a default struct by value, with both vectors zero and
    /// result false.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int _CreateGame_Brivotra_FakeBranchCamera(IntPtr L)
    {
        Game.Brivotra.FakeBranchCamera obj = new Game.Brivotra.FakeBranchCamera();
        ToLua.PushValue(L, obj);
        return 1;
    }

    /// <summary>
    /// Pushes the struct's ToString text, or nil when slot 1 yields no object.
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
            Game.Brivotra.FakeBranchCamera obj = (Game.Brivotra.FakeBranchCamera)o;
            Vector3 value = obj.position;
            ToLua.Push(L, value);
            return 1;
        }
        catch (Exception e)
        {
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
            Game.Brivotra.FakeBranchCamera obj = (Game.Brivotra.FakeBranchCamera)o;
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
    /// The bool is pushed directly with lua_pushboolean rather than through ToLua.Push.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int get_result(IntPtr L)
    {
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            Game.Brivotra.FakeBranchCamera obj = (Game.Brivotra.FakeBranchCamera)o;
            bool value = obj.result;
            LuaDLL.lua_pushboolean(L, value);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index result on a nil value");
        }
    }

    /// <summary>
    /// Expects the receiver in slot 1 and the new Vector3 in slot 2, as an assignment like
    /// cam.position = v supplies them.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int set_position(IntPtr L)
    {
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            Game.Brivotra.FakeBranchCamera obj = (Game.Brivotra.FakeBranchCamera)o;
            Vector3 value = ToLua.ToVector3(L, 2);
            obj.position = value;
            // Without this write-back the change would stay in the local copy, and the Lua value
            // would keep the old position.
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
            Game.Brivotra.FakeBranchCamera obj = (Game.Brivotra.FakeBranchCamera)o;
            Vector3 value = ToLua.ToVector3(L, 2);
            obj.forward = value;
            ToLua.SetBack(L, 1, obj);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index forward on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int set_result(IntPtr L)
    {
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            Game.Brivotra.FakeBranchCamera obj = (Game.Brivotra.FakeBranchCamera)o;
            // Slot 2 is read with luaL_checkboolean, and the updated copy is written back the same
            // way as in the vector setters.
            bool value = LuaDLL.luaL_checkboolean(L, 2);
            obj.result = value;
            ToLua.SetBack(L, 1, obj);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index result on a nil value");
        }
    }
}
