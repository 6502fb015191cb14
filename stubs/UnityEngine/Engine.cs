// Engine stand-in: the frame loop the host runs (Start, FixedUpdate, Update, coroutines, Invoke, LateUpdate, end of frame, destroy).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<Coroutine> routines = new List<Coroutine>();
		static readonly List<(Object obj, float time)> destroys = new List<(Object, float)>();
		static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
		internal static event Action EndOfFrame;
		static bool inFrame;
		static float fixedAccum;
		static double lastReal;

		class InvokeEntry
		{
			public MonoBehaviour owner;
			public string method;
			public float time, repeat;
		}

		public static void RunFrames(int count, float deltaTime)
		{
			for (int i = 0; i < count; i++) RunFrame(deltaTime);
		}

		public static void RunFrame(float deltaTime)
		{
			double real = Time.realtimeSinceStartup;
			if (real - lastReal < deltaTime) Time.realOffset += deltaTime - (real - lastReal);
			lastReal = Time.realtimeSinceStartup;
			float unscaled = Mathf.Min(deltaTime, Time.maximumDeltaTime);
			inFrame = true;
			Time.frameCount++;
			Time.unscaledDeltaTime = unscaled;
			Time.unscaledTime += unscaled;
			float scaled = unscaled * Time.timeScale;

			foreach (MonoBehaviour b in behaviours.ToArray())
				if (!b.started && b.isActiveAndEnabled) b.RunStart();
			if (Time.frameCount == 1) BroadcastAll("OnApplicationFocus", true);

			fixedAccum += scaled;
			while (fixedAccum >= Time.fixedDeltaTime && Time.fixedDeltaTime > 0f)
			{
				fixedAccum -= Time.fixedDeltaTime;
				Time.fixedTime += Time.fixedDeltaTime;
				Time.deltaTime = Time.fixedDeltaTime;
				Broadcast("FixedUpdate");
				Resume(Coroutine.Phase.Fixed);
			}

			Time.deltaTime = scaled;
			Time.smoothDeltaTime = Time.smoothDeltaTime * 0.8f + scaled * 0.2f;
			Time.time += scaled;
			Broadcast("Update");
			Resume(Coroutine.Phase.Update);
			RunInvokes();
			Broadcast("LateUpdate");
			// Sent once per frame in this stub; Unity can call OnGUI several times a frame, once
			// for each GUI event.
			Broadcast("OnGUI");
			Resume(Coroutine.Phase.EndOfFrame);
			RunDestroys();
			inFrame = false;
			EndOfFrame?.Invoke();
		}

		public static void Quit()
		{
			foreach (MonoBehaviour b in behaviours.ToArray())
				if (!b.destroyed) b.Message("OnApplicationQuit");
			foreach (GameObject go in objects.ToArray())
				if (go.transform.parent is null) go.DestroyNow();
		}

		internal static void BroadcastAll(string message, params object[] args)
		{
			foreach (MonoBehaviour b in behaviours.ToArray())
				if (b.isActiveAndEnabled) b.Message(message, args);
		}

		static void Broadcast(string message)
		{
			foreach (MonoBehaviour b in behaviours.ToArray())
				if (b.started && b.isActiveAndEnabled) b.Message(message);
		}

		internal static void AddCoroutine(Coroutine c)
		{
			c.Step();
			if (!c.done) routines.Add(c);
		}

		static void Resume(Coroutine.Phase phase)
		{
			foreach (Coroutine c in routines.ToArray())
				if (c.Ready(phase) && !c.owner.destroyed) c.Step();
			routines.RemoveAll(c => c.done || c.owner.destroyed);
		}

		internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> match)
		{
			foreach (Coroutine c in routines)
				if (c.owner == (object)owner && (match == null || match(c))) c.done = true;
		}

		internal static void AddInvoke(MonoBehaviour owner, string method, float time, float repeat)
		{
			invokes.Add(new InvokeEntry { owner = owner, method = method, time = Time.time + time, repeat = repeat });
		}

		internal static void CancelInvokes(MonoBehaviour owner, string method)
		{
			invokes.RemoveAll(e => e.owner == (object)owner && (method == null || e.method == method));
		}

		static void RunInvokes()
		{
			foreach (InvokeEntry e in invokes.ToArray())
			{
				if (e.time > Time.time || !invokes.Contains(e)) continue;
				if (e.repeat > 0f) e.time += e.repeat;
				else invokes.Remove(e);
				if (!e.owner.destroyed) e.owner.Message(e.method);
			}
			invokes.RemoveAll(e => e.owner.destroyed);
		}

		internal static void ScheduleDestroy(Object obj, float t)
		{
			// Outside a frame, a zero delay destroys the object at once in this stub, unlike
			// Unity, which always delays destruction until after the current Update loop.
			if (!inFrame && t <= 0f) obj.DestroyNow();
			else destroys.Add((obj, Time.time + t));
		}

		static void RunDestroys()
		{
			foreach (var d in destroys.ToArray())
			{
				if (d.time > Time.time) continue;
				destroys.Remove(d);
				d.obj.DestroyNow();
			}
		}
	}
}
