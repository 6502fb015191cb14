// Replaces tolua's generated wrap bodies: registers a type's public members through reflection.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace LuaInterface
{
	public partial class LuaState
	{
		const BindingFlags Members = BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;

		// Methods, properties, fields, constructors (as New) and enum values, as the generated wraps expose them.
		public void RegisterType(Type t, string name = null)
		{
			if (t.IsEnum)
			{
				BeginEnum(t);
				foreach (object v in Enum.GetValues(t))
				{
					object value = v;
					RegVar(v.ToString(), L => { ToLua.Push(L, value); return 1; }, null);
				}
				// No IntToEnum function is registered here; tolua's enum wraps add one.
				EndEnum();
				return;
			}
			BeginClass(t, t.BaseType, name);
			List<Type> own = new List<Type>();
			for (Type b = t; b != null && b != typeof(object) && (b == t || !classes.ContainsKey(b)); b = b.BaseType) own.Add(b);
			IEnumerable<MemberInfo> members = own.SelectMany(b => b.GetMembers(Members)).Where(m => !m.IsDefined(typeof(NoToLuaAttribute), true) && !m.IsDefined(typeof(ObsoleteAttribute), true));
			foreach (IGrouping<string, MethodInfo> g in members.OfType<MethodInfo>().Where(m => (!m.IsSpecialName || m.Name == "get_Item" || m.Name == "set_Item") && !m.IsGenericMethodDefinition).GroupBy(m => m.Name))
			{
				MethodBase[] ms = g.ToArray();
				RegFunction(g.Key, Safe(L => Invoke(L, ms, t.Name + "." + g.Key)));
			}
			ConstructorInfo[] ctors = t.IsAbstract ? new ConstructorInfo[0] : t.GetConstructors();
			if (ctors.Length > 0 || t.IsValueType) RegFunction("New", Safe(L => t.IsValueType && LuaDLL.lua_gettop(L) == 0 ? Result(L, Activator.CreateInstance(t)) : Invoke(L, ctors, t.Name + ".New")));
			foreach (PropertyInfo p in members.OfType<PropertyInfo>().Where(p => p.GetIndexParameters().Length == 0).GroupBy(p => p.Name).Select(g => g.First()))
			{
				MethodInfo get = p.GetGetMethod(), set = p.GetSetMethod();
				RegVar(p.Name, get == null ? null : Safe(L => Result(L, get.Invoke(Self(L, get), null))),
					set == null ? null : Safe(L => { set.Invoke(Self(L, set), new object[] { ToLua.CheckObject(L, 2, p.PropertyType) }); return 0; }));
			}
			foreach (FieldInfo f in members.OfType<FieldInfo>().GroupBy(f => f.Name).Select(g => g.First()))
			{
				RegVar(f.Name, Safe(L => Result(L, f.GetValue(f.IsStatic ? null : ToLua.CheckObject(L, 1, f.DeclaringType)))),
					f.IsInitOnly || f.IsLiteral ? null : Safe(L => { f.SetValue(f.IsStatic ? null : ToLua.CheckObject(L, 1, f.DeclaringType), ToLua.CheckObject(L, 2, f.FieldType)); return 0; }));
			}
			EndClass();
		}

		static LuaCSFunction Safe(Func<IntPtr, int> f)
		{
			return L =>
			{
				try { return f(L); }
				catch (Exception e) { return LuaDLL.toluaL_exception(L, e); }
			};
		}

		static object Self(IntPtr L, MethodInfo m)
		{
			return m.IsStatic ? null : ToLua.CheckObject(L, 1, m.DeclaringType);
		}

		static int Result(IntPtr L, object o)
		{
			ToLua.Push(L, o);
			return 1;
		}

		// Calls the first overload whose parameters fit the Lua arguments; instance ones take self first.
		static int Invoke(IntPtr L, MethodBase[] overloads, string name)
		{
			int top = LuaDLL.lua_gettop(L);
			foreach (MethodBase m in overloads)
			{
				bool instance = !m.IsStatic && !m.IsConstructor;
				int first = instance ? 2 : 1;
				object[] args = Arguments(L, first, top, m.GetParameters());
				if (args == null || (instance && !TypeChecker.CheckType(L, 1, m.DeclaringType))) continue;
				object self = instance ? ToLua.ToObject(L, 1) : null;
				object r = m.IsConstructor ? ((ConstructorInfo)m).Invoke(args) : m.Invoke(self, args);
				if (m is MethodInfo && ((MethodInfo)m).ReturnType == typeof(void)) return 0;
				return Result(L, r);
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: " + name);
		}

		static object[] Arguments(IntPtr L, int first, int top, ParameterInfo[] ps)
		{
			int count = top - first + 1;
			bool rest = ps.Length > 0 && ps[ps.Length - 1].IsDefined(typeof(ParamArrayAttribute), false);
			int fixedCount = rest ? ps.Length - 1 : ps.Length;
			if (count < 0 || (count > fixedCount && !rest)) return null;
			object[] args = new object[ps.Length];
			for (int i = 0; i < fixedCount; i++)
			{
				Type t = ps[i].ParameterType;
				// An overload with ref, out or pointer parameters never matches here; tolua's
				// wraps pass out values back as extra results.
				if (t.IsByRef || t.IsPointer) return null;
				if (i < count)
				{
					if (!TypeChecker.CheckType(L, first + i, t)) return null;
					args[i] = ToLua.CheckObject(L, first + i, t);
				}
				else if (ps[i].HasDefaultValue) args[i] = ps[i].DefaultValue;
				else return null;
			}
			if (!rest) return args;
			Type element = ps[fixedCount].ParameterType.GetElementType();
			Array extra = Array.CreateInstance(element, Math.Max(count - fixedCount, 0));
			for (int i = 0; i < extra.Length; i++)
			{
				if (!TypeChecker.CheckType(L, first + fixedCount + i, element)) return null;
				extra.SetValue(ToLua.CheckObject(L, first + fixedCount + i, element), i);
			}
			args[fixedCount] = extra;
			return args;
		}
	}
}
