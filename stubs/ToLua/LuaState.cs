// Replaces tolua's LuaState: one Lua 5.4 VM (KeraLua) with the module and class tables the wraps build.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using KeraLua;

namespace LuaInterface
{
	public partial class LuaState : IDisposable
	{
		// C# functions report errors by returning (ERR, message); the Lua side raises them, so no
		// longjmp ever crosses a managed frame.
		const string Prelude = @"
local gc, eq, str = ...
local ERR, rawget, rawset, rawequal, getmetatable, setmetatable, error = {}, rawget, rawset, rawequal, getmetatable, setmetatable, error
local function chk(a, ...) if rawequal(a, ERR) then error((...), 2) end return a, ... end
local function wrap(f) return function(...) return chk(f(...)) end end
local function find(c, k, o)
	while c do
		local v = rawget(c, k)
		if v ~= nil then return v end
		local g = rawget(c, '.get')[k]
		if g then return g(o) end
		c = rawget(c, '.base')
	end
end
local function set(c, o, k, v)
	while c do
		local s = rawget(c, '.set')[k]
		if s then s(o, v) return true end
		c = rawget(c, '.base')
	end
end
local static = {
	__index = function(t, k) return find(t, k, t) end,
	__newindex = function(t, k, v) if not set(t, t, k, v) then rawset(t, k, v) end end,
	__call = function(t, ...) return t.New(...) end }
local function index(o, k) return find(getmetatable(o), k, o) end
local function newindex(o, k, v)
	if not set(getmetatable(o), o, k, v) then error('field or property ' .. tostring(k) .. ' does not exist or is read-only', 2) end
end
local function class(c)
	c['.get'], c['.set'], c.__index, c.__newindex, c.__gc, c.__eq, c.__tostring = {}, {}, index, newindex, gc, eq, str
	return setmetatable(c, static)
end
local function bindthis(o, g, s)
	return setmetatable({}, { __index = function(_, k) return g(o, k) end, __newindex = function(_, k, v) s(o, k, v) end })
end
local function searcher(load) table.insert(package.searchers, 2, wrap(load)) end
-- Values a script makes (Vector3.New(1, 0, 2)): a table of the fields with its kind as metatable.
local function kind(...)
	local names, k = {...}, {}
	k.__index = k
	function k.New(...)
		local v = {}
		for i, n in ipairs(names) do v[n] = select(i, ...) or 0 end
		return setmetatable(v, k)
	end
	return k
end
Vector2, Vector3, Quaternion = kind('x', 'y'), kind('x', 'y', 'z'), kind('x', 'y', 'z', 'w')
return ERR, wrap, class, bindthis, searcher";

		static readonly Dictionary<IntPtr, LuaState> states = new Dictionary<IntPtr, LuaState>();
		internal readonly Lua lua;
		internal bool closed;
		/// <summary>
		/// Scripts for require come only from this callback, given the module name, with null for
		/// none; tolua finds them through LuaFileUtils.
		/// </summary>
		public Func<string, byte[]> Loader;
		readonly List<object> objs = new List<object>();
		readonly Stack<int> freeSlots = new Stack<int>();
		readonly Dictionary<LuaCSFunction, KeraLua.LuaFunction> keep = new Dictionary<LuaCSFunction, KeraLua.LuaFunction>();
		readonly Dictionary<Type, int> classes = new Dictionary<Type, int>();
		// The C# type of each class table and of each kind of value a script makes, by table.
		readonly Dictionary<IntPtr, Type> types = new Dictionary<IntPtr, Type>();
		readonly Dictionary<int, Type> pendingBase = new Dictionary<int, Type>();
		readonly int errRef, wrapRef, classRef, bindRef;
		int depth;
		readonly System.Collections.Concurrent.ConcurrentQueue<int> released = new System.Collections.Concurrent.ConcurrentQueue<int>();
		internal readonly Dictionary<KeyValuePair<Type, LuaFunction>, Delegate> delegates = new Dictionary<KeyValuePair<Type, LuaFunction>, Delegate>();

		public LuaState()
		{
			lua = new Lua(true);
			lua.Encoding = System.Text.Encoding.UTF8;
			states[lua.Handle] = this;
			lua.LoadString(Prelude, "tolua");
			foreach (LuaCSFunction f in new LuaCSFunction[] { Collect, Equal, Describe }) lua.PushCFunction(Keep(f));
			if (lua.PCall(3, 5, 0) != LuaStatus.OK) throw Fail();
			lua.PushCFunction(Keep(Search));
			lua.Call(1, 0);
			bindRef = Ref();
			classRef = Ref();
			wrapRef = Ref();
			errRef = Ref();
			lua.NewTable();
			MakeClass(typeof(object));
			lua.Pop(1);
			// Script-made Vector2, Vector3 and Quaternion carry only their fields and New; tolua's
			// Lua versions also have arithmetic and methods.
			foreach (Type t in new[] { typeof(UnityEngine.Vector2), typeof(UnityEngine.Vector3), typeof(UnityEngine.Quaternion) })
			{
				lua.GetGlobal(t.Name);
				types[lua.ToPointer(-1)] = t;
				lua.Pop(1);
			}
			lua.PushGlobalTable();
			RegFunction("typeof", TypeOf);
			lua.Pop(1);
		}

		// The state owning L (a coroutine of it too), with the KeraLua view of L in l.
		internal static LuaState Get(IntPtr L, out Lua l)
		{
			l = Lua.FromIntPtr(L);
			return states[l.MainThread.Handle];
		}

		KeraLua.LuaFunction Keep(LuaCSFunction f)
		{
			KeraLua.LuaFunction kf;
			if (!keep.TryGetValue(f, out kf)) keep[f] = kf = new KeraLua.LuaFunction(f);
			return kf;
		}

		internal int Ref()
		{
			int r;
			while (released.TryDequeue(out r)) lua.Unref(LuaRegistry.Index, r);
			return lua.Ref(LuaRegistry.Index);
		}

		internal void Release(int r) { released.Enqueue(r); }
		internal void PushRef(int r) { PushRef(lua, r); }
		internal static void PushRef(Lua l, int r) { l.RawGetInteger(LuaRegistry.Index, r); }
		internal void Unref(int r) { if (states.ContainsKey(lua.Handle)) lua.Unref(LuaRegistry.Index, r); }

		// Pushes f wrapped so that its (ERR, message) result becomes a Lua error.
		internal void PushFunction(Lua l, LuaCSFunction f)
		{
			PushRef(l, wrapRef);
			l.PushCFunction(Keep(f));
			l.Call(1, 1);
		}

		internal int Throw(Lua l, string msg)
		{
			PushRef(l, errRef);
			l.PushString(msg);
			return 2;
		}

		int Search(IntPtr L)
		{
			Lua l = Lua.FromIntPtr(L);
			string name = l.ToString(1);
			byte[] code = Loader == null ? null : Loader(name);
			if (code == null)
			{
				l.PushString("\n\tno script '" + name + "' in the loader");
				return 1;
			}
			if (l.LoadBuffer(code, "@" + name) != LuaStatus.OK) return Throw(l, l.ToString(-1));
			l.PushString(name);
			return 2;
		}

		public void BeginModule(string name)
		{
			depth++;
			if (name == null)
			{
				lua.PushGlobalTable();
				return;
			}
			if (GetRaw(name) == LuaType.Table) return;
			lua.Pop(1);
			lua.NewTable();
			lua.PushCopy(-1);
			SetRaw(-3, name);
		}

		public void EndModule()
		{
			lua.Pop(1);
			if (--depth == 0) ResolveBases();
		}

		public void BeginClass(Type t, Type baseType, string name = null)
		{
			depth++;
			name = name ?? t.Name;
			if (GetRaw(name) != LuaType.Table)
			{
				lua.Pop(1);
				lua.NewTable();
			}
			MakeClass(t);
			lua.PushCopy(-1);
			SetRaw(-3, name);
			if (baseType != null) pendingBase[classes[t]] = baseType;
		}

		void MakeClass(Type t)
		{
			PushRef(classRef);
			lua.PushCopy(-2);
			lua.Call(1, 0);
			lua.PushCopy(-1);
			classes[t] = Ref();
			types[lua.ToPointer(-1)] = t;
		}

		// typeof(UILabel): the C# type of a class table (or of Vector3...), nil for any other value.
		int TypeOf(IntPtr L)
		{
			Lua l = Lua.FromIntPtr(L);
			Type t;
			types.TryGetValue(l.ToPointer(1), out t);
			ToLua.Push(L, t);
			return 1;
		}

		// The struct a table made by Vector2/Vector3/Quaternion.New stands for, or null.
		internal Type KindOf(Lua l, int idx)
		{
			Type t;
			if (l.Type(idx) != LuaType.Table || !l.GetMetaTable(idx)) return null;
			types.TryGetValue(l.ToPointer(-1), out t);
			l.Pop(1);
			return t != null && t.IsValueType ? t : null;
		}

		public void EndClass() { EndModule(); }
		public void BeginEnum(Type t) { BeginClass(t, null); }
		public void EndEnum() { EndModule(); }

		public void RegFunction(string name, LuaCSFunction f)
		{
			PushFunction(lua, f);
			SetRaw(-2, name);
		}

		public void RegVar(string name, LuaCSFunction get, LuaCSFunction set)
		{
			if (get != null) RegAccessor(".get", name, get);
			if (set != null) RegAccessor(".set", name, set);
		}

		void RegAccessor(string table, string name, LuaCSFunction f)
		{
			GetRaw(table);
			PushFunction(lua, f);
			SetRaw(-2, name);
			lua.Pop(1);
		}

		public void RegConstant(string name, double d)
		{
			lua.PushNumber(d);
			SetRaw(-2, name);
		}

		// Registration reads and writes the open tables raw, past the class metamethods.
		LuaType GetRaw(string name)
		{
			lua.PushString(name);
			return lua.RawGet(-2);
		}

		// Sets t[name] = top (popped), for the table t at idx counted before the push of name.
		void SetRaw(int idx, string name)
		{
			lua.PushString(name);
			lua.Insert(-2);
			lua.RawSet(idx - 1);
		}

		// Links each class to its nearest registered base once every class of a Bind is known.
		void ResolveBases()
		{
			foreach (KeyValuePair<int, Type> p in pendingBase)
			{
				Type b = p.Value;
				while (b != null && !classes.ContainsKey(b)) b = b.BaseType;
				if (b == null || b == typeof(object)) continue;
				PushRef(p.Key);
				PushRef(classes[b]);
				SetRaw(-2, ".base");
				lua.Pop(1);
			}
			pendingBase.Clear();
		}

		// A C# object in Lua: a 4-byte userdata holding its slot in objs, with its class table as metatable.
		internal void PushObject(Lua l, object o)
		{
			int slot;
			if (freeSlots.Count > 0) objs[slot = freeSlots.Pop()] = o;
			else { slot = objs.Count; objs.Add(o); }
			// A fresh userdata and slot on each push, so one object can fill several slots; tolua
			// reuses one userdata per object.
			Marshal.WriteInt32(l.NewUserData(4), slot);
			int cls;
			if (!classes.TryGetValue(o.GetType(), out cls))
			{
				// A type no wrap registered gets its class on first push, kept outside every module.
				lua.NewTable();
				// Registers the exact runtime type; tolua instead uses the metatable of the
				// nearest wrapped base type and logs a warning.
				RegisterType(o.GetType());
				lua.Pop(1);
				cls = classes[o.GetType()];
			}
			PushRef(l, cls);
			l.SetMetaTable(-2);
		}

		static int Slot(Lua l, int idx)
		{
			IntPtr p = l.ToUserData(idx);
			return p == IntPtr.Zero || l.RawLen(idx) != 4 ? -1 : Marshal.ReadInt32(p);
		}

		internal object ToUserObject(Lua l, int idx)
		{
			int slot = Slot(l, idx);
			return slot < 0 ? null : objs[slot];
		}

		internal void SetUserObject(Lua l, int idx, object o)
		{
			int slot = Slot(l, idx);
			if (slot >= 0) objs[slot] = o;
		}

		int Collect(IntPtr L)
		{
			int slot = Slot(Lua.FromIntPtr(L), 1);
			objs[slot] = null;
			freeSlots.Push(slot);
			return 0;
		}

		int Equal(IntPtr L)
		{
			Lua l = Lua.FromIntPtr(L);
			l.PushBoolean(Equals(ToUserObject(l, 1), ToUserObject(l, 2)));
			return 1;
		}

		int Describe(IntPtr L)
		{
			Lua l = Lua.FromIntPtr(L);
			l.PushString(Convert.ToString(ToUserObject(l, 1)));
			return 1;
		}

		internal void BindThis(Lua l, LuaCSFunction get, LuaCSFunction set)
		{
			PushRef(l, bindRef);
			l.Insert(-2);
			PushFunction(l, get);
			PushFunction(l, set);
			l.Call(3, 1);
		}

		// Runs the function at the top of the stack with args under debug.traceback; returns its results.
		internal object[] PCall(object[] args)
		{
			int top = lua.GetTop() - 1;
			lua.GetGlobal("debug");
			lua.GetField(-1, "traceback");
			lua.Remove(-2);
			lua.Insert(top + 1);
			foreach (object a in args) ToLua.Push(lua.Handle, a);
			if (lua.PCall(args.Length, -1, top + 1) != LuaStatus.OK)
			{
				string msg = lua.ToString(-1);
				lua.SetTop(top);
				throw new LuaException(msg);
			}
			object[] r = new object[lua.GetTop() - top - 1];
			for (int i = 0; i < r.Length; i++) r[i] = ToLua.ToObject(lua.Handle, top + 2 + i);
			lua.SetTop(top);
			return r;
		}

		public object[] DoString(string chunk, string chunkName = "chunk")
		{
			if (lua.LoadString(chunk, chunkName) != LuaStatus.OK) throw Fail();
			return PCall(new object[0]);
		}

		public object[] Require(string fileName)
		{
			lua.GetGlobal("require");
			return PCall(new object[] { fileName });
		}

		LuaException Fail()
		{
			string msg = lua.ToString(-1);
			lua.Pop(1);
			return new LuaException(msg);
		}

		// Pushes the value at a dotted global path such as "a.b.c".
		void PushPath(string name)
		{
			lua.PushGlobalTable();
			foreach (string part in name.Split('.'))
			{
				if (lua.Type(-1) != LuaType.Table) { lua.Pop(1); lua.PushNil(); return; }
				lua.GetField(-1, part);
				lua.Remove(-2);
			}
		}

		/// <summary>
		/// A new reference on each call, and a missing function gives null without a log; tolua
		/// caches by name and logs the miss.
		/// </summary>
		public LuaFunction GetFunction(string name)
		{
			PushPath(name);
			if (lua.Type(-1) != LuaType.Function) { lua.Pop(1); return null; }
			return new LuaFunction(this, Ref());
		}

		public LuaTable GetTable(string name)
		{
			PushPath(name);
			if (lua.Type(-1) != LuaType.Table) { lua.Pop(1); return null; }
			return new LuaTable(this, Ref());
		}

		/// <summary>
		/// Always a full collection here; tolua's LuaGC takes the option and data to pass to
		/// lua_gc.
		/// </summary>
		public void LuaGC()
		{
			lua.GarbageCollector(KeraLua.LuaGC.Collect, 0);
		}

		public void Dispose()
		{
			if (!states.ContainsKey(lua.Handle)) return;
			List<IntPtr> gone = new List<IntPtr>();
			foreach (KeyValuePair<IntPtr, LuaState> p in states) if (p.Value == this) gone.Add(p.Key);
			foreach (IntPtr p in gone) states.Remove(p);
			lua.Close();
			closed = true;
			objs.Clear();
			keep.Clear();
			delegates.Clear();
		}
	}
}
