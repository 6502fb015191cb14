// Engine stand-in: replaces UnityEngine's MonoBehaviour (messages by name, Invoke, coroutines) for this project.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
		internal bool awoken, started;

		internal static MethodInfo FindMethod(Type type, string name, int argCount)
		{
			var key = (type, name, argCount);
			if (methods.TryGetValue(key, out MethodInfo m)) return m;
			for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (mi.Name == name && mi.GetParameters().Length == argCount && !mi.ContainsGenericParameters) { m = mi; break; }
			methods[key] = m;
			return m;
		}

		internal object Message(string name, params object[] args)
		{
			MethodInfo m = FindMethod(GetType(), name, args.Length);
			if (m == null) return null;
			try { return m.Invoke(this, args); }
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
			return null;
		}

		internal bool CallMessage(string name, object value)
		{
			MethodInfo m = FindMethod(GetType(), name, 1);
			object[] args = { value };
			if (m == null || (value == null && m.GetParameters()[0].ParameterType.IsValueType)) { m = FindMethod(GetType(), name, 0); args = new object[0]; }
			if (m == null) return false;
			try { m.Invoke(this, args); }
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
			return true;
		}

		internal void ActiveChanged(bool on)
		{
			if (on)
			{
				if (!awoken)
				{
					awoken = true;
					Engine.behaviours.Add(this);
					Message("Awake");
				}
				if (enabled && !destroyed && go.activeInHierarchy) Message("OnEnable");
			}
			else
			{
				if (enabled && awoken) Message("OnDisable");
				Engine.StopCoroutines(this, null);
			}
		}

		internal override void EnabledChanged()
		{
			if (!awoken || destroyed || !go.activeInHierarchy) return;
			Message(enabled ? "OnEnable" : "OnDisable");
		}

		internal override void ResetForCopy(GameObject owner)
		{
			base.ResetForCopy(owner);
			awoken = started = false;
		}

		internal override void Destroying(bool wasActive)
		{
			if (awoken && enabled && wasActive) Message("OnDisable");
			if (awoken) Message("OnDestroy");
			Engine.StopCoroutines(this, null);
			Engine.CancelInvokes(this, null);
			Engine.behaviours.Remove(this);
			base.Destroying(wasActive);
		}

		internal void RunStart()
		{
			started = true;
			if (Message("Start") is IEnumerator routine) StartCoroutine(routine);
		}

		public Coroutine StartCoroutine(IEnumerator routine) { return StartRoutine(routine, null); }
		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
		public Coroutine StartCoroutine(string methodName, object value)
		{
			MethodInfo m = FindMethod(GetType(), methodName, value == null ? 0 : 1) ?? FindMethod(GetType(), methodName, 1);
			if (m == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
			object[] args = m.GetParameters().Length == 0 ? new object[0] : new[] { value };
			return StartRoutine((IEnumerator)m.Invoke(this, args), methodName);
		}
		Coroutine StartRoutine(IEnumerator routine, string methodName)
		{
			if (!go.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
				return null;
			}
			var c = new Coroutine(this, routine, methodName);
			Engine.AddCoroutine(c);
			return c;
		}
		public void StopCoroutine(string methodName) { Engine.StopCoroutines(this, c => c.methodName == methodName); }
		public void StopAllCoroutines() { Engine.StopCoroutines(this, null); }

		/// <summary>
		/// A name with no matching method is queued and later does nothing here, whereas Unity logs
		/// that the method couldn't be called.
		/// </summary>
		public void Invoke(string methodName, float time) { Engine.AddInvoke(this, methodName, time, 0f); }
		public void InvokeRepeating(string methodName, float time, float repeatRate) { Engine.AddInvoke(this, methodName, time, repeatRate); }
		public void CancelInvoke() { Engine.CancelInvokes(this, null); }
		public void CancelInvoke(string methodName) { Engine.CancelInvokes(this, methodName); }
	}
}
