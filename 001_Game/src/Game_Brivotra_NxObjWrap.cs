/*
 * Bridges Lua scripts to Game.Brivotra.NxObj. Register binds each Lua name to one static callback.
 * Each callback validates stack slots, casts Lua numbers to int or float, calls the matching NxObj
 * member and pushes any result. Methods expect the object in slot 1, so Lua calls them with colon
 * syntax. Fixed-arity methods demand an exact slot count, while Request and RequestLogic pass
 * every trailing slot through as an object array. Exceptions become Lua errors, and property
 * accessors substitute a nil-index message when slot 1 held no object.
 */
using System;
using LuaInterface;

/// <summary>
/// Exposes Game.Brivotra.NxObj to Lua. Each entry point reads its arguments from the Lua stack and
/// returns how many values it pushed back.
/// </summary>
public class Game_Brivotra_NxObjWrap
{
    public static void Register(LuaState L)
    {
        // BeginClass opens the class table that every RegFunction and RegVar below fills and
        // EndClass closes, so new bindings must sit between them; System.Object is given as the
        // base type.
        L.BeginClass(typeof(Game.Brivotra.NxObj), typeof(System.Object));
        L.RegFunction("Pause", Pause);
        L.RegFunction("Resume", Resume);
        L.RegFunction("isPause", isPause);
        L.RegFunction("OnSpeed", OnSpeed);
        L.RegFunction("Request", Request);
        L.RegFunction("driver", driver);
        L.RegFunction("PauseLogic", PauseLogic);
        L.RegFunction("ResumeLogic", ResumeLogic);
        L.RegFunction("IsPauseLogic", IsPauseLogic);
        L.RegFunction("SpeedLogic", SpeedLogic);
        L.RegFunction("logic", logic);
        L.RegFunction("RequestLogic", RequestLogic);
        L.RegFunction("SetTimer", SetTimer);
        L.RegFunction("RemoveTimer", RemoveTimer);
        L.RegFunction("IsHaveTimer", IsHaveTimer);
        // Lua's New is bound to the constructor wrapper below, not to a member of NxObj.
        L.RegFunction("New", _CreateGame_Brivotra_NxObj);
        L.RegFunction("__tostring", Lua_ToString);
        // A null setter leaves valid, and likewise nxDataName, with only a getter from Lua; speed,
        // UID and nxData get both directions.
        L.RegVar("valid", get_valid, null);
        L.RegVar("speed", get_speed, set_speed);
        L.RegVar("UID", get_UID, set_UID);
        L.RegVar("nxData", get_nxData, set_nxData);
        L.RegVar("nxDataName", get_nxDataName, null);
        L.EndClass();
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateGame_Brivotra_NxObj(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            // Exactly one argument is accepted; zero or two or more slots all fall to luaL_throw
            // with the constructor's name in the message.
            if (count == 1)
            {
                // luaL_checknumber raises a Lua error for a non-number, and the cast truncates
                // toward zero, so New(12.9) builds an object with UID 12.
                int UID = (int)LuaDLL.luaL_checknumber(L, 1);
                Game.Brivotra.NxObj obj = new Game.Brivotra.NxObj(UID);
                ToLua.PushObject(L, obj);
                return 1;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Game.Brivotra.NxObj.New");
            }
        }
        catch (Exception e)
        {
            // Any exception thrown by the constructor is converted into a Lua error here; the
            // callback returns what toluaL_exception returns.
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Pause(IntPtr L)
    {
        try
        {
            // The receiver is the only slot allowed, so obj:Pause() passes but obj:Pause(1) raises
            // an argument-count error.
            ToLua.CheckArgsCount(L, 1);
            Game.Brivotra.NxObj obj = (Game.Brivotra.NxObj)ToLua.CheckObject(L, 1, typeof(Game.Brivotra.NxObj));
            obj.Pause();
            // Returning 0 means nothing was pushed, so the Lua call yields no values.
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Resume(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            Game.Brivotra.NxObj obj = (Game.Brivotra.NxObj)ToLua.CheckObject(L, 1, typeof(Game.Brivotra.NxObj));
            obj.Resume();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int isPause(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            Game.Brivotra.NxObj obj = (Game.Brivotra.NxObj)ToLua.CheckObject(L, 1, typeof(Game.Brivotra.NxObj));
            bool o = obj.isPause();
            // The C# bool is pushed as a Lua boolean and the 1 returned below makes it the call's
            // single result.
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int OnSpeed(IntPtr L)
    {
        try
        {
            // Two slots: receiver plus a number, which is narrowed from the Lua double to float
            // before OnSpeed gets it.
            ToLua.CheckArgsCount(L, 2);
            Game.Brivotra.NxObj obj = (Game.Brivotra.NxObj)ToLua.CheckObject(L, 1, typeof(Game.Brivotra.NxObj));
            float f = (float)LuaDLL.luaL_checknumber(L, 2);
            obj.OnSpeed(f);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Request(IntPtr L)
    {
        try
        {
            // The stack height is read first because it sets how many trailing arguments go into
            // the params array.
            int count = LuaDLL.lua_gettop(L);
            Game.Brivotra.NxObj obj = (Game.Brivotra.NxObj)ToLua.CheckObject(L, 1, typeof(Game.Brivotra.NxObj));
            int nClsID = (int)LuaDLL.luaL_checknumber(L, 2);
            int nCmdID = (int)LuaDLL.luaL_checknumber(L, 3);
            // Every slot from 4 up is collected; for obj:Request(5, 7, "a", 2) count is 5 and args
            // holds two values, and with no extras count - 3 is 0 and args is empty.
            object[] args = ToLua.ToParamsObject(L, 4, count - 3);
            bool o = obj.Request(nClsID, nCmdID, args);
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int driver(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            Game.Brivotra.NxObj obj = (Game.Brivotra.NxObj)ToLua.CheckObject(L, 1, typeof(Game.Brivotra.NxObj));
            int nID = (int)LuaDLL.luaL_checknumber(L, 2);
            // The returned driver is pushed as a wrapped C# object so Lua can call its own bound
            // members.
            Game.Brivotra.BasicObjDriver o = obj.driver(nID);
            ToLua.PushObject(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int PauseLogic(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            // PauseLogic is overloaded, so the branch is chosen by slot count and type check: one
            // slot calls the parameterless form, two slots with an int-like second value call the
            // indexed form.
            if (count == 1 && TypeChecker.CheckTypes(L, 1, typeof(Game.Brivotra.NxObj)))
            {
                Game.Brivotra.NxObj obj = (Game.Brivotra.NxObj)ToLua.ToObject(L, 1);
                obj.PauseLogic();
                return 0;
            }
            else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(Game.Brivotra.NxObj), typeof(int)))
            {
                Game.Brivotra.NxObj obj = (Game.Brivotra.NxObj)ToLua.ToObject(L, 1);
                // lua_tonumber without a check is enough here because CheckTypes already confirmed
                // slot 2 is numeric; the cast truncates, so 2.5 becomes index 2.
                int index = (int)LuaDLL.lua_tonumber(L, 2);
                obj.PauseLogic(index);
                return 0;
            }
            else
            {
                // Any other shape, such as a string index or three slots, ends here with a Lua
                // error naming the method.
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Game.Brivotra.NxObj.PauseLogic");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ResumeLogic(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            // Same overload dispatch as PauseLogic: one slot resumes without an index, two slots
            // with a number resume the given index.
            if (count == 1 && TypeChecker.CheckTypes(L, 1, typeof(Game.Brivotra.NxObj)))
            {
                Game.Brivotra.NxObj obj = (Game.Brivotra.NxObj)ToLua.ToObject(L, 1);
                obj.ResumeLogic();
                return 0;
            }
            else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(Game.Brivotra.NxObj), typeof(int)))
            {
                Game.Brivotra.NxObj obj = (Game.Brivotra.NxObj)ToLua.ToObject(L, 1);
                int index = (int)LuaDLL.lua_tonumber(L, 2);
                obj.ResumeLogic(index);
                return 0;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Game.Brivotra.NxObj.ResumeLogic");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IsPauseLogic(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            Game.Brivotra.NxObj obj = (Game.Brivotra.NxObj)ToLua.CheckObject(L, 1, typeof(Game.Brivotra.NxObj));
            // Unlike PauseLogic, only the indexed form exists, so a second numeric slot is
            // mandatory.
            int index = (int)LuaDLL.luaL_checknumber(L, 2);
            bool o = obj.IsPauseLogic(index);
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SpeedLogic(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            Game.Brivotra.NxObj obj = (Game.Brivotra.NxObj)ToLua.CheckObject(L, 1, typeof(Game.Brivotra.NxObj));
            // The Lua number is narrowed to float before SpeedLogic receives it.
            float num = (float)LuaDLL.luaL_checknumber(L, 2);
            obj.SpeedLogic(num);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int logic(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            Game.Brivotra.NxObj obj = (Game.Brivotra.NxObj)ToLua.CheckObject(L, 1, typeof(Game.Brivotra.NxObj));
            int nID = (int)LuaDLL.luaL_checknumber(L, 2);
            // Like driver, the BasicObjLogic for the given id is pushed as a wrapped object.
            Game.Brivotra.BasicObjLogic o = obj.logic(nID);
            ToLua.PushObject(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int RequestLogic(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);
            Game.Brivotra.NxObj obj = (Game.Brivotra.NxObj)ToLua.CheckObject(L, 1, typeof(Game.Brivotra.NxObj));
            int nClsID = (int)LuaDLL.luaL_checknumber(L, 2);
            // Trailing slots start at 3 here because only one fixed number precedes them;
            // obj:RequestLogic(4, true, "x") gives count 4 and a two-element args array.
            object[] args = ToLua.ToParamsObject(L, 3, count - 2);
            object o = obj.RequestLogic(nClsID, args);
            // The generic Push is used because the result is typed object, so its Lua form depends
            // on the runtime value.
            ToLua.Push(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetTimer(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 5);
            Game.Brivotra.NxObj obj = (Game.Brivotra.NxObj)ToLua.CheckObject(L, 1, typeof(Game.Brivotra.NxObj));
            string strName = ToLua.CheckString(L, 2);
            Game.Brivotra.cbOnObjTimer onCallBack = null;
            // Slot 3 may be a raw Lua function or an existing cbOnObjTimer delegate object; the
            // branch below handles each.
            LuaTypes funcType2 = LuaDLL.lua_type(L, 3);

            if (funcType2 != LuaTypes.LUA_TFUNCTION)
            {
                // A non-function value must already be a cbOnObjTimer, otherwise CheckObject
                // raises a Lua type error.
                onCallBack = (Game.Brivotra.cbOnObjTimer)ToLua.CheckObject(L, 3, typeof(Game.Brivotra.cbOnObjTimer));
            }
            else
            {
                LuaFunction func = ToLua.ToLuaFunction(L, 3);
                // A Lua function is wrapped by DelegateFactory into a cbOnObjTimer so NxObj can
                // invoke it like any C# callback.
                onCallBack = DelegateFactory.CreateDelegate(typeof(Game.Brivotra.cbOnObjTimer), func) as Game.Brivotra.cbOnObjTimer;
            }

            float t = (float)LuaDLL.luaL_checknumber(L, 4);
            // The count is truncated to int, so 3.9 becomes 3; the interval t stays a float.
            int nCount = (int)LuaDLL.luaL_checknumber(L, 5);
            // Timer name, callback, interval and count are forwarded in stack order, and the bool
            // result is pushed back.
            bool o = obj.SetTimer(strName, onCallBack, t, nCount);
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int RemoveTimer(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            Game.Brivotra.NxObj obj = (Game.Brivotra.NxObj)ToLua.CheckObject(L, 1, typeof(Game.Brivotra.NxObj));
            string strName = ToLua.CheckString(L, 2);
            // Only the name identifies the timer to remove; nothing is pushed back.
            obj.RemoveTimer(strName);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IsHaveTimer(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            Game.Brivotra.NxObj obj = (Game.Brivotra.NxObj)ToLua.CheckObject(L, 1, typeof(Game.Brivotra.NxObj));
            string strName = ToLua.CheckString(L, 2);
            bool o = obj.IsHaveTimer(strName);
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Lua_ToString(IntPtr L)
    {
        // No try block here: a non-object or nil in slot 1 simply yields nil instead of raising.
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
    static int get_valid(IntPtr L)
    {
        // o is declared outside the try so the catch block can tell whether slot 1 held any object
        // at all.
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            Game.Brivotra.NxObj obj = (Game.Brivotra.NxObj)o;
            bool ret = obj.valid;
            LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            // If slot 1 was nil, o is null and reading obj.valid throws, which is reported as an
            // index-on-nil message; if o was some other type, the cast fails and e.Message is used
            // instead.
            return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index valid on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_speed(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            Game.Brivotra.NxObj obj = (Game.Brivotra.NxObj)o;
            float ret = obj.speed;
            // The float is pushed as a Lua number, so Lua reads it back as a double.
            LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index speed on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_UID(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            Game.Brivotra.NxObj obj = (Game.Brivotra.NxObj)o;
            int ret = obj.UID;
            // UID is pushed as a Lua integer rather than a float number.
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index UID on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_nxData(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            Game.Brivotra.NxObj obj = (Game.Brivotra.NxObj)o;
            Game.Brivotra.NxData ret = obj.nxData;
            // The NxData instance is pushed as a wrapped object.
            ToLua.PushObject(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index nxData on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_nxDataName(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            Game.Brivotra.NxObj obj = (Game.Brivotra.NxObj)o;
            string ret = obj.nxDataName;
            LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index nxDataName on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_speed(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            Game.Brivotra.NxObj obj = (Game.Brivotra.NxObj)o;
            // In a property setter slot 1 is the object and slot 2 the assigned value; a
            // non-number raises, and the value is narrowed to float.
            float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
            obj.speed = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index speed on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_UID(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            Game.Brivotra.NxObj obj = (Game.Brivotra.NxObj)o;
            // As in the constructor, a fractional value is truncated toward zero before it becomes
            // the UID.
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.UID = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index UID on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_nxData(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            Game.Brivotra.NxObj obj = (Game.Brivotra.NxObj)o;
            // The assigned value must be an NxData instance, checked before the property is
            // changed so a bad value leaves nxData untouched.
            Game.Brivotra.NxData arg0 = (Game.Brivotra.NxData)ToLua.CheckObject(L, 2, typeof(Game.Brivotra.NxData));
            obj.nxData = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index nxData on a nil value");
        }
    }
}
