// Replaces tolua's LuaBaseRef, LuaFunction, LuaTable and LuaDictTable: C# handles on Lua values.
using System;
using System.Collections;
using System.Collections.Generic;
using KeraLua;

namespace LuaInterface
{
	public class LuaBaseRef : IDisposable
	{
		protected readonly LuaState state;
		internal int Reference;

		internal LuaBaseRef(LuaState s, int r)
		{
			state = s;
			Reference = r;
		}

		// Refs dropped without Dispose are released by the state on the main thread.
		~LuaBaseRef()
		{
			if (Reference != 0) state.Release(Reference);
		}

		public void Dispose()
		{
			// Releases on the first call; tolua's counts AddRef calls and releases only when the
			// count reaches zero.
			if (Reference != 0) state.Unref(Reference);
			Reference = 0;
			GC.SuppressFinalize(this);
		}

		// Two references to one Lua value are equal, so a handler added and removed from Lua matches.
		public override bool Equals(object o)
		{
			LuaBaseRef r = o as LuaBaseRef;
			if (r == null || r.state != state || Reference == 0 || r.Reference == 0) return false;
			PushSelf();
			r.PushSelf();
			bool same = lua.RawEqual(-1, -2);
			lua.Pop(2);
			return same;
		}

		public override int GetHashCode()
		{
			PushSelf();
			int h = lua.ToPointer(-1).GetHashCode();
			lua.Pop(1);
			return h;
		}

		internal LuaState State { get { return state; } }
		protected Lua lua { get { return state.lua; } }
		protected void PushSelf()
		{
			if (state.closed) throw new LuaException("the Lua state of this reference is closed");
			state.PushRef(Reference);
		}
	}

	public class LuaFunction : LuaBaseRef
	{
		readonly List<object> args = new List<object>();

		internal LuaFunction(LuaState s, int r) : base(s, r) { }

		public object[] Call(params object[] args)
		{
			PushSelf();
			return state.PCall(args);
		}

		public void BeginPCall() { args.Clear(); }
		public void Push(object o) { args.Add(o); }
		/// <summary>
		/// Results are dropped here; tolua leaves them on the stack for Check reads before
		/// EndPCall.
		/// </summary>
		public void PCall() { Call(args.ToArray()); }
		public void EndPCall() { args.Clear(); }
	}

	public class LuaTable : LuaBaseRef
	{
		internal LuaTable(LuaState s, int r) : base(s, r) { }

		public object this[string key]
		{
			get { return Get(key); }
			set
			{
				PushSelf();
				lua.PushString(key);
				ToLua.Push(lua.Handle, value);
				lua.SetTable(-3);
				lua.Pop(1);
			}
		}

		/// <summary>
		/// Read-only here; tolua's integer indexer can also set.
		/// </summary>
		public object this[int key]
		{
			get { return Get(key); }
		}

		object Get(object key)
		{
			PushSelf();
			ToLua.Push(lua.Handle, key);
			lua.GetTable(-2);
			object v = ToLua.ToObject(lua.Handle, -1);
			lua.Pop(2);
			return v;
		}

		public LuaFunction GetLuaFunction(string name) { return Get(name) as LuaFunction; }

		public LuaDictTable ToDictTable()
		{
			LuaDictTable d = new LuaDictTable();
			PushSelf();
			lua.PushNil();
			while (lua.Next(-2))
			{
				d.entries.Add(new DictionaryEntry(ToLua.ToObject(lua.Handle, -2), ToLua.ToObject(lua.Handle, -1)));
				lua.Pop(1);
			}
			lua.Pop(1);
			return d;
		}

		internal Array ToArray(Type element)
		{
			PushSelf();
			int n = lua.RawLen(-1);
			lua.Pop(1);
			Array a = Array.CreateInstance(element, n);
			for (int i = 0; i < n; i++) a.SetValue(ToLua.Convert(Get(i + 1), element), i);
			return a;
		}

		// A struct such as Vector3 from a table with its field names ({x = 1, y = 2, z = 3}).
		internal object ToStruct(Type t)
		{
			object o = Activator.CreateInstance(t);
			foreach (System.Reflection.FieldInfo f in t.GetFields())
			{
				object v = Get(f.Name);
				if (v != null && !f.IsStatic) f.SetValue(o, ToLua.Convert(v, f.FieldType));
			}
			return o;
		}
	}

	public class LuaDictTable : IEnumerable<DictionaryEntry>
	{
		internal readonly List<DictionaryEntry> entries = new List<DictionaryEntry>();

		public IEnumerator<DictionaryEntry> GetEnumerator() { return entries.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}
}
