/// <summary>
/// Exposes the C# ByteBuffer class to Lua scripts through the ToLua binding layer. Register
/// declares the class once, mapping each Lua-visible name to a static callback. Each callback reads
/// its arguments from the Lua stack, forwards the call to the ByteBuffer instance, pushes any
/// result back onto the stack, and returns how many values it pushed. Any exception raised while
/// checking arguments or running the buffer method is caught and handed to toluaL_exception, so it
/// surfaces in Lua as an error instead of escaping into native code. Write calls take the buffer
/// and one value; read calls take only the buffer.
/// </summary>
public class ByteBufferWrap {
    public ByteBufferWrap() {
    }
    /// <summary>
    /// Must run with a live LuaState before Lua code can use ByteBuffer. All registrations sit
    /// between BeginClass and EndClass, so they attach to the ByteBuffer class table with object as
    /// its base type.
    /// </summary>
    public static void Register(LuaInterface.LuaState L) {
        L.BeginClass(typeof(ByteBuffer), typeof(object), null);
        L.RegFunction("Close", new LuaInterface.LuaCSFunction(Close));
        L.RegFunction("WriteBoolean", new LuaInterface.LuaCSFunction(WriteBoolean));
        L.RegFunction("WriteByte", new LuaInterface.LuaCSFunction(WriteByte));
        L.RegFunction("WriteSByte", new LuaInterface.LuaCSFunction(WriteSByte));
        L.RegFunction("WriteShort", new LuaInterface.LuaCSFunction(WriteShort));
        L.RegFunction("WriteUShort", new LuaInterface.LuaCSFunction(WriteUShort));
        L.RegFunction("WriteInt", new LuaInterface.LuaCSFunction(WriteInt));
        L.RegFunction("WriteUInt", new LuaInterface.LuaCSFunction(WriteUInt));
        L.RegFunction("WriteLong", new LuaInterface.LuaCSFunction(WriteLong));
        L.RegFunction("WriteULong", new LuaInterface.LuaCSFunction(WriteULong));
        L.RegFunction("WriteString", new LuaInterface.LuaCSFunction(WriteString));
        L.RegFunction("WriteBytes", new LuaInterface.LuaCSFunction(WriteBytes));
        L.RegFunction("ReadBoolean", new LuaInterface.LuaCSFunction(ReadBoolean));
        L.RegFunction("ReadByte", new LuaInterface.LuaCSFunction(ReadByte));
        L.RegFunction("ReadSByte", new LuaInterface.LuaCSFunction(ReadSByte));
        L.RegFunction("ReadShort", new LuaInterface.LuaCSFunction(ReadShort));
        L.RegFunction("ReadUShort", new LuaInterface.LuaCSFunction(ReadUShort));
        L.RegFunction("ReadInt", new LuaInterface.LuaCSFunction(ReadInt));
        L.RegFunction("ReadUInt", new LuaInterface.LuaCSFunction(ReadUInt));
        L.RegFunction("ReadLong", new LuaInterface.LuaCSFunction(ReadLong));
        L.RegFunction("ReadULong", new LuaInterface.LuaCSFunction(ReadULong));
        L.RegFunction("ReadLongLua", new LuaInterface.LuaCSFunction(ReadLongLua));
        L.RegFunction("ReadString", new LuaInterface.LuaCSFunction(ReadString));
        L.RegFunction("ToBytes", new LuaInterface.LuaCSFunction(ToBytes));
        L.RegFunction("ToString", new LuaInterface.LuaCSFunction(ToString));
        L.RegFunction("GetBuffer", new LuaInterface.LuaCSFunction(GetBuffer));
        // Lua code constructs buffers with ByteBuffer.New, which is routed to _CreateByteBuffer
        // instead of a constructor registered by name.
        L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateByteBuffer));
        // The __tostring metamethod lets Lua's tostring(buf) and print(buf) produce the C#
        // ToString text; the explicit ToString entry above needs a method call instead.
        L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(Lua_ToString));
        // emptyBytes is read through the type and is also writable from Lua; see set_emptyBytes.
        L.RegVar("emptyBytes", new LuaInterface.LuaCSFunction(get_emptyBytes), new LuaInterface.LuaCSFunction(set_emptyBytes));
        L.RegVar("intReadIndex", new LuaInterface.LuaCSFunction(get_intReadIndex), new LuaInterface.LuaCSFunction(set_intReadIndex));
        // Passing null as the setter makes isReadEnd and stream read-only from Lua, while
        // intReadIndex above can be assigned.
        L.RegVar("isReadEnd", new LuaInterface.LuaCSFunction(get_isReadEnd), null);
        L.RegVar("stream", new LuaInterface.LuaCSFunction(get_stream), null);
        L.EndClass();
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int _CreateByteBuffer(nint L) {
        try {
            // lua_gettop returns the number of arguments on the stack, which is what the overload
            // choice is based on.
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if (count == 0) {
                ByteBuffer obj = new ByteBuffer();
                LuaInterface.ToLua.PushObject(L, obj);
                // Returning 1 tells Lua that one value, the new buffer, was pushed.
                return 1;
            }
            // The type check runs before CheckByteBuffer, so a single argument of another type
            // reaches the error below and does not fail inside the conversion.
            if (count == 1 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(byte[]))) {
                byte[] data = LuaInterface.ToLua.CheckByteBuffer(L, 1);
                ByteBuffer obj = new ByteBuffer(data);
                LuaInterface.ToLua.PushObject(L, obj);
                return 1;
            }
            // luaL_throw raises a Lua error with this message.
            return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: ByteBuffer.New");
        } catch (System.Exception e) {
            // Exceptions thrown by the ByteBuffer constructor or by the argument checks are turned
            // into a Lua error here. The same pattern ends every wrapper below.
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int Close(nint L) {
        try {
            // CheckArgsCount rejects calls with a different number of arguments. For example,
            // Close called with an extra value raises an error before obj.Close runs.
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            ByteBuffer obj = (ByteBuffer)LuaInterface.ToLua.CheckObject(L, 1, typeof(ByteBuffer));
            obj.Close();
            return 0;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int WriteBoolean(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            ByteBuffer obj = (ByteBuffer)LuaInterface.ToLua.CheckObject(L, 1, typeof(ByteBuffer));
            bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
            obj.WriteBoolean(arg0);
            return 0;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int WriteByte(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            ByteBuffer obj = (ByteBuffer)LuaInterface.ToLua.CheckObject(L, 1, typeof(ByteBuffer));
            // luaL_checknumber returns a double. The unchecked cast truncates any fraction toward
            // zero, so 7.9 is written as 7. Under C# rules, a value outside 0 to 255 gives an
            // unspecified result.
            byte arg0 = (byte)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.WriteByte(arg0);
            return 0;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int WriteSByte(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            ByteBuffer obj = (ByteBuffer)LuaInterface.ToLua.CheckObject(L, 1, typeof(ByteBuffer));
            // Same double-to-integer cast as WriteByte, with a target range of -128 to 127.
            sbyte arg0 = (sbyte)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.WriteSByte(arg0);
            return 0;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int WriteShort(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            ByteBuffer obj = (ByteBuffer)LuaInterface.ToLua.CheckObject(L, 1, typeof(ByteBuffer));
            // Truncates toward zero, so -3.7 becomes -3. The target range is -32768 to 32767.
            short arg0 = (short)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.WriteShort(arg0);
            return 0;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int WriteUShort(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            ByteBuffer obj = (ByteBuffer)LuaInterface.ToLua.CheckObject(L, 1, typeof(ByteBuffer));
            // Truncates toward zero. The target range is 0 to 65535.
            ushort arg0 = (ushort)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.WriteUShort(arg0);
            return 0;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int WriteInt(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            ByteBuffer obj = (ByteBuffer)LuaInterface.ToLua.CheckObject(L, 1, typeof(ByteBuffer));
            // Lua numbers come in as doubles, so 2.5 is written as the int 2.
            int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.WriteInt(arg0);
            return 0;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int WriteUInt(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            ByteBuffer obj = (ByteBuffer)LuaInterface.ToLua.CheckObject(L, 1, typeof(ByteBuffer));
            // Truncates toward zero into a uint. Negative inputs are outside the uint range, so
            // the cast result for them is unspecified.
            uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.WriteUInt(arg0);
            return 0;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int WriteLong(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            ByteBuffer obj = (ByteBuffer)LuaInterface.ToLua.CheckObject(L, 1, typeof(ByteBuffer));
            // The argument passes through a double before the cast. Integers above 2^53 may
            // already have lost precision before they reach WriteLong.
            long arg0 = (long)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.WriteLong(arg0);
            return 0;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int WriteULong(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            ByteBuffer obj = (ByteBuffer)LuaInterface.ToLua.CheckObject(L, 1, typeof(ByteBuffer));
            // Same double path as WriteLong, with the cast going to ulong.
            ulong arg0 = (ulong)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.WriteULong(arg0);
            return 0;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int WriteString(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            ByteBuffer obj = (ByteBuffer)LuaInterface.ToLua.CheckObject(L, 1, typeof(ByteBuffer));
            // CheckString raises an error if slot 2 cannot be read as a string.
            string arg0 = LuaInterface.ToLua.CheckString(L, 2);
            obj.WriteString(arg0);
            return 0;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int WriteBytes(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            ByteBuffer obj = (ByteBuffer)LuaInterface.ToLua.CheckObject(L, 1, typeof(ByteBuffer));
            // The second argument is converted to a byte array by CheckByteBuffer before being
            // appended.
            byte[] arg0 = LuaInterface.ToLua.CheckByteBuffer(L, 2);
            obj.WriteBytes(arg0);
            return 0;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int ReadBoolean(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            ByteBuffer obj = (ByteBuffer)LuaInterface.ToLua.CheckObject(L, 1, typeof(ByteBuffer));
            bool result = obj.ReadBoolean();
            LuaInterface.LuaDLL.lua_pushboolean(L, result);
            return 1;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int ReadByte(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            ByteBuffer obj = (ByteBuffer)LuaInterface.ToLua.CheckObject(L, 1, typeof(ByteBuffer));
            byte result = obj.ReadByte();
            // The byte is widened to a Lua number, so 255 reads back as 255.
            LuaInterface.LuaDLL.lua_pushnumber(L, result);
            return 1;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int ReadSByte(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            ByteBuffer obj = (ByteBuffer)LuaInterface.ToLua.CheckObject(L, 1, typeof(ByteBuffer));
            sbyte result = obj.ReadSByte();
            // Signed values stay negative once widened. For example, a stored -1 reaches Lua as
            // -1.
            LuaInterface.LuaDLL.lua_pushnumber(L, result);
            return 1;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int ReadShort(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            ByteBuffer obj = (ByteBuffer)LuaInterface.ToLua.CheckObject(L, 1, typeof(ByteBuffer));
            short result = obj.ReadShort();
            LuaInterface.LuaDLL.lua_pushnumber(L, result);
            return 1;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int ReadUShort(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            ByteBuffer obj = (ByteBuffer)LuaInterface.ToLua.CheckObject(L, 1, typeof(ByteBuffer));
            ushort result = obj.ReadUShort();
            // Values 0 to 65535 fit exactly in a double.
            LuaInterface.LuaDLL.lua_pushnumber(L, result);
            return 1;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int ReadInt(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            ByteBuffer obj = (ByteBuffer)LuaInterface.ToLua.CheckObject(L, 1, typeof(ByteBuffer));
            int result = obj.ReadInt();
            // Unlike the other reads, the int is pushed with lua_pushinteger.
            LuaInterface.LuaDLL.lua_pushinteger(L, result);
            return 1;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int ReadUInt(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            ByteBuffer obj = (ByteBuffer)LuaInterface.ToLua.CheckObject(L, 1, typeof(ByteBuffer));
            uint result = obj.ReadUInt();
            // Any uint, up to 4294967295, fits exactly in a double.
            LuaInterface.LuaDLL.lua_pushnumber(L, result);
            return 1;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int ReadLong(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            ByteBuffer obj = (ByteBuffer)LuaInterface.ToLua.CheckObject(L, 1, typeof(ByteBuffer));
            long result = obj.ReadLong();
            // lua_pushnumber converts the long to a double. Values beyond 2^53 in magnitude are
            // rounded, so two nearby values can read back as the same Lua number.
            LuaInterface.LuaDLL.lua_pushnumber(L, result);
            return 1;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int ReadULong(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            ByteBuffer obj = (ByteBuffer)LuaInterface.ToLua.CheckObject(L, 1, typeof(ByteBuffer));
            ulong result = obj.ReadULong();
            // Same double conversion as ReadLong. Values above 2^53 are rounded.
            LuaInterface.LuaDLL.lua_pushnumber(L, result);
            return 1;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int ReadLongLua(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            ByteBuffer obj = (ByteBuffer)LuaInterface.ToLua.CheckObject(L, 1, typeof(ByteBuffer));
            LuaInterface.LuaInteger64 result = obj.ReadLongLua();
            // The explicit cast turns the LuaInteger64 returned by the buffer into the long that
            // tolua_pushint64 accepts.
            LuaInterface.LuaDLL.tolua_pushint64(L, (long)result);
            return 1;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int ReadString(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            ByteBuffer obj = (ByteBuffer)LuaInterface.ToLua.CheckObject(L, 1, typeof(ByteBuffer));
            string result = obj.ReadString();
            // The string returned by ByteBuffer is copied onto the Lua stack as a Lua string.
            LuaInterface.LuaDLL.lua_pushstring(L, result);
            return 1;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int ToBytes(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            ByteBuffer obj = (ByteBuffer)LuaInterface.ToLua.CheckObject(L, 1, typeof(ByteBuffer));
            byte[] result = obj.ToBytes();
            // The cast to System.Array selects the Array overload of ToLua.Push for the byte
            // array.
            LuaInterface.ToLua.Push(L, (System.Array)result);
            return 1;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int ToString(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            ByteBuffer obj = (ByteBuffer)LuaInterface.ToLua.CheckObject(L, 1, typeof(ByteBuffer));
            // Calls the ByteBuffer's own ToString, the same text that __tostring produces through
            // Lua_ToString.
            string result = obj.ToString();
            LuaInterface.LuaDLL.lua_pushstring(L, result);
            return 1;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int GetBuffer(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            ByteBuffer obj = (ByteBuffer)LuaInterface.ToLua.CheckObject(L, 1, typeof(ByteBuffer));
            byte[] result = obj.GetBuffer();
            // Pushed the same way as ToBytes. Whether the two arrays differ is decided by
            // ByteBuffer.GetBuffer.
            LuaInterface.ToLua.Push(L, (System.Array)result);
            return 1;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int Lua_ToString(nint L) {
        object obj = LuaInterface.ToLua.ToObject(L, 1);
        if (obj != null) {
            LuaInterface.LuaDLL.lua_pushstring(L, obj.ToString());
        } else {
            LuaInterface.LuaDLL.lua_pushnil(L);
        }
        return 1;
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int get_emptyBytes(nint L) {
        try {
            LuaInterface.ToLua.Push(L, (System.Array)ByteBuffer.emptyBytes);
            return 1;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int get_intReadIndex(nint L) {
        object o = null;
        try {
            o = LuaInterface.ToLua.ToObject(L, 1);
            // If slot 1 held nil, o is null and the cast succeeds. The NullReferenceException then
            // comes from the property access on the next line. A non-null object of another type
            // throws InvalidCastException here instead.
            ByteBuffer obj = (ByteBuffer)o;
            uint ret = obj.intReadIndex;
            // The uint index is pushed as a Lua number. Every uint value fits exactly in a double.
            LuaInterface.LuaDLL.lua_pushnumber(L, ret);
            return 1;
        } catch (System.Exception e) {
            // A nil receiver gets a Lua-style "attempt to index" message. Any other failure passes
            // along the exception's own message.
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index intReadIndex on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int get_isReadEnd(nint L) {
        object o = null;
        try {
            o = LuaInterface.ToLua.ToObject(L, 1);
            ByteBuffer obj = (ByteBuffer)o;
            // Same receiver handling as get_intReadIndex: a nil receiver ends in the catch with
            // the isReadEnd message.
            bool ret = obj.isReadEnd;
            LuaInterface.LuaDLL.lua_pushboolean(L, ret);
            return 1;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index isReadEnd on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int get_stream(nint L) {
        object o = null;
        try {
            o = LuaInterface.ToLua.ToObject(L, 1);
            ByteBuffer obj = (ByteBuffer)o;
            System.IO.MemoryStream ret = obj.stream;
            // The MemoryStream is pushed as a C# object reference, so Lua code acts on the
            // buffer's own stream object rather than a snapshot of its bytes.
            LuaInterface.ToLua.PushObject(L, ret);
            return 1;
        } catch (System.Exception e) {
            // A nil receiver reports "attempt to index stream on a nil value". Other errors keep
            // their own message.
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index stream on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int set_emptyBytes(nint L) {
        try {
            byte[] arg0 = LuaInterface.ToLua.CheckByteBuffer(L, 2);
            ByteBuffer.emptyBytes = arg0;
            return 0;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int set_intReadIndex(nint L) {
        object o = null;
        try {
            o = LuaInterface.ToLua.ToObject(L, 1);
            ByteBuffer obj = (ByteBuffer)o;
            // The double is truncated toward zero, so assigning 3.8 sets the index to 3. Negative
            // numbers are outside the uint range, so their cast result is unspecified.
            uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            // The assignment goes straight to the field. Whether the new index lies within the
            // buffer's data is not checked here.
            obj.intReadIndex = arg0;
            return 0;
        } catch (System.Exception e) {
            // As in the getters, a nil receiver gets the "attempt to index intReadIndex" message.
            // A non-numeric value or a wrong-typed receiver keeps the exception's own message.
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index intReadIndex on a nil value");
        }
    }
}
