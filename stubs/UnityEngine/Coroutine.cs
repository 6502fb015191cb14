// Engine stand-in: replaces UnityEngine's Coroutine and yield instructions for this project.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class YieldInstruction
	{
		internal virtual bool Waiting { get { return false; } }
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction { }

	public sealed class WaitForFixedUpdate : YieldInstruction { }

	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; internal set; }
		public float progress { get; internal set; }
		public bool allowSceneActivation { get; set; } = true;
		internal override bool Waiting { get { return !isDone; } }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour owner;
		internal readonly IEnumerator root;
		internal readonly string methodName;
		readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal bool done;
		object wait;
		float resumeAt;
		int waitFrame;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			this.owner = owner;
			root = routine;
			this.methodName = methodName;
			if (routine != null) stack.Push(routine);
		}

		internal override bool Waiting { get { return !done; } }

		internal enum Phase { Fixed, Update, EndOfFrame }

		internal bool Ready(Phase phase)
		{
			if (done) return false;
			if (wait is WaitForFixedUpdate) return phase == Phase.Fixed;
			if (wait is WaitForEndOfFrame) return phase == Phase.EndOfFrame;
			if (phase != Phase.Update || Time.frameCount <= waitFrame) return false;
			if (wait is WaitForSeconds) return Time.time >= resumeAt;
			if (wait is YieldInstruction y) return !y.Waiting;
			return true;
		}

		internal void Step()
		{
			while (!done)
			{
				if (stack.Count == 0) { done = true; return; }
				IEnumerator top = stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { Debug.LogException(e); done = true; return; }
				if (!more) { stack.Pop(); continue; }
				object y = top.Current;
				if (y is IEnumerator nested) { stack.Push(nested); continue; }
				wait = y;
				waitFrame = Time.frameCount;
				if (y is WaitForSeconds w) resumeAt = Time.time + w.seconds;
				return;
			}
		}
	}
}
