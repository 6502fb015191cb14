/*
 * Binds the static FileTools helpers to Lua. Unlike the manager binding, these callbacks take no
 * receiver: slot 1 is the first real argument, so Lua calls them with dot syntax such as
 * FileTools.isFileExists(path). Each file callback checks the exact argument count, converts the
 * arguments and calls the helper, then pushes at most one result. Any exception it catches,
 * including those FileTools lets through, becomes a Lua error via toluaL_exception.
 */
using System;
using LuaInterface;

public class Game_Brivotra_FileToolsWrap
{
    public static void Register(LuaState L)
    {
        // Registered with object as its base, so Lua can also build FileTools instances through
        // New, even though every helper is static.
        L.BeginClass(typeof(Game.Brivotra.FileTools), typeof(object), null);
        L.RegFunction("isDirectoryExists", new LuaCSFunction(isDirectoryExists));
        L.RegFunction("deleteDirectory", new LuaCSFunction(deleteDirectory));
        L.RegFunction("createDirectory", new LuaCSFunction(createDirectory));
        L.RegFunction("isFileExists", new LuaCSFunction(isFileExists));
        L.RegFunction("deleteFile", new LuaCSFunction(deleteFile));
        L.RegFunction("GetDirectoryFilesNum", new LuaCSFunction(GetDirectoryFilesNum));
        L.RegFunction("saveFile", new LuaCSFunction(saveFile));
        L.RegFunction("copyFile", new LuaCSFunction(copyFile));
        L.RegFunction("LoadFile", new LuaCSFunction(LoadFile));
        L.RegFunction("New", new LuaCSFunction(_CreateGame_Brivotra_FileTools));
        L.RegFunction("__tostring", new LuaCSFunction(Lua_ToString));
        L.EndClass();
    }

    /// <summary>
    /// Only a zero-argument call builds an instance, and any argument raises a Lua error naming
    /// New.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int _CreateGame_Brivotra_FileTools(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 0)
            {
                Game.Brivotra.FileTools obj = new Game.Brivotra.FileTools();
                ToLua.PushObject(L, obj);
                return 1;
            }
            return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Game.Brivotra.FileTools.New");
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    /// <summary>
    /// Takes the path as its only argument and returns 1 for the single boolean pushed.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int isDirectoryExists(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            string path = ToLua.CheckString(L, 1);
            bool exists = Game.Brivotra.FileTools.isDirectoryExists(path);
            LuaDLL.lua_pushboolean(L, exists);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int deleteDirectory(IntPtr L)
    {
        try
        {
            // Takes a path and a boolean. With false, only the files directly inside path are
            // removed.
            ToLua.CheckArgsCount(L, 2);
            string path = ToLua.CheckString(L, 1);
            bool deleteSubDir = LuaDLL.luaL_checkboolean(L, 2);
            // deleteDirectory does not catch its own exceptions, so a failure such as a file in
            // use reaches the catch below.
            Game.Brivotra.FileTools.deleteDirectory(path, deleteSubDir);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int createDirectory(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            string path = ToLua.CheckString(L, 1);
            Game.Brivotra.FileTools.createDirectory(path);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int isFileExists(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            string path = ToLua.CheckString(L, 1);
            bool exists = Game.Brivotra.FileTools.isFileExists(path);
            LuaDLL.lua_pushboolean(L, exists);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int deleteFile(IntPtr L)
    {
        try
        {
            // deleteFile catches its own exceptions, so a failed delete stays silent to Lua.
            ToLua.CheckArgsCount(L, 1);
            string path = ToLua.CheckString(L, 1);
            Game.Brivotra.FileTools.deleteFile(path);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int GetDirectoryFilesNum(IntPtr L)
    {
        try
        {
            // Pushes the count as an integer. A missing directory throws inside
            // GetDirectoryFilesNum and surfaces as a Lua error.
            ToLua.CheckArgsCount(L, 1);
            string path = ToLua.CheckString(L, 1);
            int num = Game.Brivotra.FileTools.GetDirectoryFilesNum(path);
            LuaDLL.lua_pushinteger(L, num);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int saveFile(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            string path = ToLua.CheckString(L, 1);
            // The second argument goes through CheckByteBuffer to become the byte[] that is
            // written.
            byte[] bytes = ToLua.CheckByteBuffer(L, 2);
            // A failed save is reported as false rather than as an error, because saveFile catches
            // its own exceptions.
            bool saved = Game.Brivotra.FileTools.saveFile(path, bytes);
            LuaDLL.lua_pushboolean(L, saved);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int copyFile(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            string sourcePath = ToLua.CheckString(L, 1);
            string destPath = ToLua.CheckString(L, 2);
            // copyFile also reports a missing source or an unwritable destination as false.
            bool copied = Game.Brivotra.FileTools.copyFile(sourcePath, destPath);
            LuaDLL.lua_pushboolean(L, copied);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int LoadFile(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            string path = ToLua.CheckString(L, 1);
            // bytes is null when the file does not exist. The cast selects the Array overload of
            // ToLua.Push.
            byte[] bytes = Game.Brivotra.FileTools.LoadFile(path);
            ToLua.Push(L, (Array)bytes);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    /// <summary>
    /// Returns nil when slot 1 yields no object, and otherwise the ToString text.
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
}
