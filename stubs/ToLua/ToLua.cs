// Replaces tolua's ToLua and TypeChecker: moving C# values onto and off the Lua stack.
using System;
using System.Collections.Generic;
using KeraLua;
using UnityEngine;

namespace LuaInterface
{
	public static partial class ToLua
	{
		public static void Push(IntPtr L, object o)
		{
			Lua l;
			LuaState s = LuaState.Get(L, out l);
			// Any other value, Vector3 and Quaternion included, becomes userdata here; tolua
			// pushes those two as tables of its Lua Vector3 and Quaternion.
			if (o == null) l.PushNil();
			else if (o is bool) l.PushBoolean((bool)o);
			else if (o is string) l.PushString((string)o);
			else if (o is byte[]) l.PushBuffer((byte[])o);
			else if (o is LuaBaseRef) LuaState.PushRef(l, ((LuaBaseRef)o).Reference);
			else if (o is LuaInteger64) l.PushInteger((long)(LuaInteger64)o);
			else if (o is float || o is double || o is decimal) l.PushNumber(System.Convert.ToDouble(o));
			else if (o.GetType().IsPrimitive && !(o is IntPtr) && !(o is UIntPtr)) l.PushInteger(System.Convert.ToInt64(o));
			else s.PushObject(l, o);
		}

		public static void PushObject(IntPtr L, object o) { Push(L, o); }
		public static void PushValue(IntPtr L, object o) { Push(L, o); }

		// Any Lua value as C#: numbers as double, tables and functions as references, userdata as its object.
		public static object ToObject(IntPtr L, int idx)
		{
			Lua l;
			LuaState s = LuaState.Get(L, out l);
			switch (l.Type(idx))
			{
				case LuaType.Boolean: return l.ToBoolean(idx);
				case LuaType.Number: return l.ToNumber(idx);
				case LuaType.String: return l.ToString(idx, false);
				case LuaType.Table: l.PushCopy(idx); return new LuaTable(s, s.Ref());
				case LuaType.Function: l.PushCopy(idx); return new LuaFunction(s, s.Ref());
				case LuaType.UserData: return s.ToUserObject(l, idx);
				default: return null;
			}
		}

		// As ToObject, but a value a script made (Vector3.New(1, 0, 2)) as its struct.
		public static object ToVarObject(IntPtr L, int idx)
		{
			Lua l;
			Type t = LuaState.Get(L, out l).KindOf(l, idx);
			return t == null ? ToObject(L, idx) : Convert(ToObject(L, idx), t);
		}

		public static object CheckObject(IntPtr L, int idx, Type t)
		{
			if (!TypeChecker.CheckType(L, idx, t)) throw ArgError(L, idx, t);
			if (t == typeof(byte[]) && LuaDLL.lua_type(L, idx) == LuaTypes.LUA_TSTRING) return Lua.FromIntPtr(L).ToBuffer(idx, false);
			return Convert(ToObject(L, idx), t);
		}

		public static object CheckUnityObject(IntPtr L, int idx, Type t) { return CheckObject(L, idx, t); }

		internal static LuaException ArgError(IntPtr L, int idx, Type t)
		{
			return new LuaException(string.Format("bad argument #{0} ({1} expected, got {2})", idx, t.Name, LuaDLL.lua_type(L, idx)));
		}

		internal static object Convert(object v, Type t)
		{
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Nullable<>)) t = t.GetGenericArguments()[0];
			if (v == null) return t.IsValueType ? Activator.CreateInstance(t) : null;
			if (t.IsInstanceOfType(v)) return v;
			if (v is double && (t.IsEnum || (t.IsPrimitive && t != typeof(float)))) v = Math.Truncate((double)v);
			if (t.IsEnum) return Enum.ToObject(t, System.Convert.ToInt64(v));
			if (v is LuaFunction && typeof(Delegate).IsAssignableFrom(t)) return DelegateFactory.CreateDelegate(t, (LuaFunction)v);
			if (t == typeof(LuaInteger64)) return new LuaInteger64(System.Convert.ToInt64(v));
			if (v is string && t == typeof(byte[])) return System.Text.Encoding.UTF8.GetBytes((string)v);
			if (v is LuaTable && t.IsArray) return ((LuaTable)v).ToArray(t.GetElementType());
			if (v is LuaTable && t.IsValueType) return ((LuaTable)v).ToStruct(t);
			return System.Convert.ChangeType(v, t);
		}

		public static string CheckString(IntPtr L, int idx)
		{
			LuaTypes t = LuaDLL.lua_type(L, idx);
			if (t == LuaTypes.LUA_TNIL) return null;
			if (t != LuaTypes.LUA_TSTRING && t != LuaTypes.LUA_TNUMBER) throw ArgError(L, idx, typeof(string));
			return ToString(L, idx);
		}

		public static string ToString(IntPtr L, int idx)
		{
			Lua l = Lua.FromIntPtr(L);
			return l.IsStringOrNumber(idx) ? l.ToString(idx, false) : null;
		}

		public static void CheckArgsCount(IntPtr L, int count)
		{
			int n = LuaDLL.lua_gettop(L);
			if (n != count) throw new LuaException(string.Format("no overload takes {0} arguments, expected {1}", n, count));
		}

		public static LuaFunction ToLuaFunction(IntPtr L, int idx)
		{
			return LuaDLL.lua_type(L, idx) == LuaTypes.LUA_TFUNCTION ? (LuaFunction)ToObject(L, idx) : null;
		}

		public static LuaFunction CheckLuaFunction(IntPtr L, int idx) { return (LuaFunction)CheckObject(L, idx, typeof(LuaFunction)); }
		public static LuaTable CheckLuaTable(IntPtr L, int idx) { return (LuaTable)CheckObject(L, idx, typeof(LuaTable)); }
		public static LuaInteger64 CheckLuaInteger64(IntPtr L, int idx) { return (LuaInteger64)CheckObject(L, idx, typeof(LuaInteger64)); }
		public static byte[] CheckByteBuffer(IntPtr L, int idx) { return (byte[])CheckObject(L, idx, typeof(byte[])); }
		public static T[] CheckNumberArray<T>(IntPtr L, int idx) { return (T[])CheckObject(L, idx, typeof(T[])); }
		public static Vector2 ToVector2(IntPtr L, int idx) { return (Vector2)CheckObject(L, idx, typeof(Vector2)); }
		public static Vector3 ToVector3(IntPtr L, int idx) { return (Vector3)CheckObject(L, idx, typeof(Vector3)); }
		public static Quaternion ToQuaternion(IntPtr L, int idx) { return (Quaternion)CheckObject(L, idx, typeof(Quaternion)); }

		public static object[] ToParamsObject(IntPtr L, int start, int count)
		{
			object[] r = new object[Math.Max(count, 0)];
			for (int i = 0; i < r.Length; i++) r[i] = ToVarObject(L, start + i);
			return r;
		}

		// Writes a changed value-type object back into the userdata it came from.
		public static void SetBack(IntPtr L, int idx, object o)
		{
			Lua l;
			LuaState.Get(L, out l).SetUserObject(l, idx, o);
		}
	}

	public static class TypeChecker
	{
		public static bool CheckTypes(IntPtr L, int begin, params Type[] types)
		{
			for (int i = 0; i < types.Length; i++) if (!CheckType(L, begin + i, types[i])) return false;
			return true;
		}

		internal static bool CheckType(IntPtr L, int idx, Type t)
		{
			if (t == typeof(object)) return LuaDLL.lua_type(L, idx) != LuaTypes.LUA_TNONE;
			switch (LuaDLL.lua_type(L, idx))
			{
				case LuaTypes.LUA_TNIL: return !t.IsValueType || Nullable.GetUnderlyingType(t) != null;
				case LuaTypes.LUA_TBOOLEAN: return t == typeof(bool);
				case LuaTypes.LUA_TNUMBER: return (t.IsPrimitive && t != typeof(bool)) || t.IsEnum || t == typeof(LuaInteger64) || t == typeof(decimal);
				case LuaTypes.LUA_TSTRING: return t == typeof(string) || t == typeof(byte[]);
				case LuaTypes.LUA_TTABLE: return t == typeof(LuaTable) || t.IsArray || (t.IsValueType && !t.IsPrimitive);
				case LuaTypes.LUA_TFUNCTION: return t == typeof(LuaFunction) || typeof(Delegate).IsAssignableFrom(t);
				case LuaTypes.LUA_TUSERDATA: return t.IsInstanceOfType(ToLua.ToObject(L, idx));
				default: return false;
			}
		}
	}

	public enum LuaTypes
	{
		LUA_TNONE = -1,
		LUA_TNIL = 0,
		LUA_TBOOLEAN = 1,
		LUA_TLIGHTUSERDATA = 2,
		LUA_TNUMBER = 3,
		LUA_TSTRING = 4,
		LUA_TTABLE = 5,
		LUA_TFUNCTION = 6,
		LUA_TUSERDATA = 7,
		LUA_TTHREAD = 8,
	}
}
