/*
 * Bridges Lua scripts to Game.Brivotra.NxPanel using the same pattern as the NxObj wrapper: each
 * callback checks stack slots, calls the panel member, pushes any result and turns exceptions into
 * Lua errors. The panel sits in slot 1 for every method, and New takes an NxWidget parent.
 * AddWidgetEvent and RemoveWidgetEvent accept either a raw Lua function, which is wrapped into a
 * fresh OnChangeChildWidget delegate on each call, or a delegate object made earlier, such as one
 * returned by the OnChangeChildWidget entry on the class table.
 */
using System;
using LuaInterface;

/// <summary>
/// Exposes Game.Brivotra.NxPanel and its OnChangeChildWidget delegate type to Lua.
/// </summary>
public class Game_Brivotra_NxPanelWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(Game.Brivotra.NxPanel), typeof(System.Object));
        L.RegFunction("Open", Open);
        L.RegFunction("Close", Close);
        L.RegFunction("Destory", Destory);
        L.RegFunction("AddWidgetEvent", AddWidgetEvent);
        L.RegFunction("RemoveWidgetEvent", RemoveWidgetEvent);
        L.RegFunction("New", _CreateGame_Brivotra_NxPanel);
        L.RegFunction("__tostring", Lua_ToString);
        L.RegVar("isOpen", get_isOpen, null);
        L.RegVar("parent", get_parent, set_parent);
        // The delegate type is exposed as a function on the class table so Lua can build an
        // OnChangeChildWidget delegate object from a Lua function.
        L.RegFunction("OnChangeChildWidget", Game_Brivotra_NxPanel_OnChangeChildWidget);
        L.EndClass();
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateGame_Brivotra_NxPanel(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            // Only a single argument is accepted; any other count raises a Lua error naming the
            // constructor.
            if (count == 1)
            {
                // The parent must be an NxWidget; anything else raises a Lua type error before the
                // panel is constructed.
                Game.Brivotra.NxWidget parent = (Game.Brivotra.NxWidget)ToLua.CheckObject(L, 1, typeof(Game.Brivotra.NxWidget));
                Game.Brivotra.NxPanel obj = new Game.Brivotra.NxPanel(parent);
                ToLua.PushObject(L, obj);
                return 1;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Game.Brivotra.NxPanel.New");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Open(IntPtr L)
    {
        try
        {
            // Open, Close and Destory each take only the panel itself and push nothing back.
            ToLua.CheckArgsCount(L, 1);
            Game.Brivotra.NxPanel obj = (Game.Brivotra.NxPanel)ToLua.CheckObject(L, 1, typeof(Game.Brivotra.NxPanel));
            obj.Open();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Close(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            Game.Brivotra.NxPanel obj = (Game.Brivotra.NxPanel)ToLua.CheckObject(L, 1, typeof(Game.Brivotra.NxPanel));
            obj.Close();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Destory(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            Game.Brivotra.NxPanel obj = (Game.Brivotra.NxPanel)ToLua.CheckObject(L, 1, typeof(Game.Brivotra.NxPanel));
            // Destory is forwarded under its own spelling, which is also the name Lua must call.
            obj.Destory();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int AddWidgetEvent(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            Game.Brivotra.NxPanel obj = (Game.Brivotra.NxPanel)ToLua.CheckObject(L, 1, typeof(Game.Brivotra.NxPanel));
            Game.Brivotra.NxPanel.OnChangeChildWidget changeEvent = null;
            // Slot 2 may be a Lua function or an already built OnChangeChildWidget delegate; a
            // function goes through DelegateFactory, anything else must pass CheckObject.
            LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

            if (funcType2 != LuaTypes.LUA_TFUNCTION)
            {
                changeEvent = (Game.Brivotra.NxPanel.OnChangeChildWidget)ToLua.CheckObject(L, 2, typeof(Game.Brivotra.NxPanel.OnChangeChildWidget));
            }
            else
            {
                LuaFunction func = ToLua.ToLuaFunction(L, 2);
                // Each call with a raw Lua function builds a new delegate here.
                changeEvent = DelegateFactory.CreateDelegate(typeof(Game.Brivotra.NxPanel.OnChangeChildWidget), func) as Game.Brivotra.NxPanel.OnChangeChildWidget;
            }

            // The handler is forwarded to the panel; nothing is pushed, so the Lua call yields no
            // value.
            obj.AddWidgetEvent(changeEvent);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int RemoveWidgetEvent(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            Game.Brivotra.NxPanel obj = (Game.Brivotra.NxPanel)ToLua.CheckObject(L, 1, typeof(Game.Brivotra.NxPanel));
            Game.Brivotra.NxPanel.OnChangeChildWidget changeEvent = null;
            LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

            if (funcType2 != LuaTypes.LUA_TFUNCTION)
            {
                // A delegate object built once through OnChangeChildWidget and kept in Lua arrives
                // here unchanged, so the object passed to RemoveWidgetEvent is the same one given
                // to AddWidgetEvent.
                changeEvent = (Game.Brivotra.NxPanel.OnChangeChildWidget)ToLua.CheckObject(L, 2, typeof(Game.Brivotra.NxPanel.OnChangeChildWidget));
            }
            else
            {
                LuaFunction func = ToLua.ToLuaFunction(L, 2);
                // A raw Lua function is instead wrapped into a newly created delegate before
                // removal is attempted.
                changeEvent = DelegateFactory.CreateDelegate(typeof(Game.Brivotra.NxPanel.OnChangeChildWidget), func) as Game.Brivotra.NxPanel.OnChangeChildWidget;
            }

            obj.RemoveWidgetEvent(changeEvent);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Lua_ToString(IntPtr L)
    {
        // As in the NxObj wrapper, this has no try block and pushes nil when slot 1 holds no
        // object.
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
    static int get_isOpen(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            Game.Brivotra.NxPanel obj = (Game.Brivotra.NxPanel)o;
            bool ret = obj.isOpen;
            LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            // A nil receiver makes obj.isOpen throw, which is reported as an index-on-nil message;
            // a wrong-typed receiver keeps the cast exception's message.
            return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index isOpen on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_parent(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            Game.Brivotra.NxPanel obj = (Game.Brivotra.NxPanel)o;
            Game.Brivotra.NxWidget ret = obj.parent;
            // The parent widget is pushed as a wrapped object.
            ToLua.PushObject(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index parent on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_parent(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            Game.Brivotra.NxPanel obj = (Game.Brivotra.NxPanel)o;
            // Slot 2 must be an NxWidget, checked before the assignment so a bad value leaves
            // parent unchanged.
            Game.Brivotra.NxWidget arg0 = (Game.Brivotra.NxWidget)ToLua.CheckObject(L, 2, typeof(Game.Brivotra.NxWidget));
            obj.parent = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index parent on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Game_Brivotra_NxPanel_OnChangeChildWidget(IntPtr L)
    {
        try
        {
            // CheckLuaFunction requires slot 1 to be a Lua function; any other value raises a Lua
            // error.
            LuaFunction func = ToLua.CheckLuaFunction(L, 1);
            Delegate arg0 = DelegateFactory.CreateDelegate(typeof(Game.Brivotra.NxPanel.OnChangeChildWidget), func);
            // The new delegate is pushed back as a C# object so Lua can keep it and hand the same
            // instance to AddWidgetEvent and RemoveWidgetEvent.
            ToLua.Push(L, arg0);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
}
