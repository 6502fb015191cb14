// Replaces tolua's DelegateFactory: a C# delegate of any type that calls a Lua function.
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using LuaInterface;

public static class DelegateFactory
{
	public static Delegate CreateDelegate(Type t, LuaFunction func)
	{
		// A null function gives null here; tolua's generated factory returns an empty delegate of
		// the type.
		if (func == null) return null;
		Delegate d;
		var key = new System.Collections.Generic.KeyValuePair<Type, LuaFunction>(t, func);
		if (!func.State.delegates.TryGetValue(key, out d)) func.State.delegates[key] = d = Create(t, func);
		return d;
	}

	static Delegate Create(Type t, LuaFunction func)
	{
		MethodInfo invoke = t.GetMethod("Invoke");
		ParameterExpression[] ps = invoke.GetParameters().Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
		Expression args = Expression.NewArrayInit(typeof(object), ps.Select(p => Expression.Convert(p, typeof(object))));
		Expression body = Expression.Call(Expression.Constant(func), typeof(LuaFunction).GetMethod("Call"), args);
		if (invoke.ReturnType != typeof(void))
			body = Expression.Convert(Expression.Call(typeof(DelegateFactory).GetMethod("First", BindingFlags.NonPublic | BindingFlags.Static), body, Expression.Constant(invoke.ReturnType)), invoke.ReturnType);
		return Expression.Lambda(t, body, ps).Compile();
	}

	static object First(object[] results, Type t)
	{
		return ToLua.Convert(results.Length > 0 ? results[0] : null, t);
	}
}
