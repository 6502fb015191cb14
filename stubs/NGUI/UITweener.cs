// NGUI replacement: UITweener, the base of tweens; each frame's Update moves it from start to end over duration after delay, then runs onFinished.
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public static UITweener current;

	public AnimationCurve animationCurve;
	public float duration = 1f;
	public float delay;
	public List<EventDelegate> onFinished = new List<EventDelegate>();
	float mStart = -1f;

	protected abstract void OnUpdate(float factor, bool isFinished);

	void Update()
	{
		if (mStart < 0f) mStart = Time.time + delay;
		if (Time.time < mStart) return;
		// Tweens use scaled Time.time; NGUI's ignoreTimeScale, default true, is absent.
		float factor = duration > 0f ? Mathf.Clamp01((Time.time - mStart) / duration) : 1f;
		bool done = factor >= 1f;
		OnUpdate(animationCurve != null ? Evaluate(animationCurve.keys, factor) : factor, done);
		if (!done) return;
		enabled = false;
		UITweener before = current;
		current = this;
		EventDelegate.Execute(onFinished);
		current = before;
	}

	static float Evaluate(Keyframe[] k, float t)
	{
		if (k == null || k.Length == 0) return t;
		if (t <= k[0].time) return k[0].value;
		for (int i = 1; i < k.Length; i++)
		{
			if (t > k[i].time) continue;
			Keyframe a = k[i - 1], b = k[i];
			float dt = b.time - a.time, s = dt > 0f ? (t - a.time) / dt : 1f, s2 = s * s, s3 = s2 * s;
			return (2f * s3 - 3f * s2 + 1f) * a.value + (s3 - 2f * s2 + s) * dt * a.outTangent
				+ (3f * s2 - 2f * s3) * b.value + (s3 - s2) * dt * b.inTangent;
		}
		return k[k.Length - 1].value;
	}

	public void SetOnFinished(EventDelegate.Callback del) { EventDelegate.Set(onFinished, del); }
	public void SetOnFinished(EventDelegate del) { EventDelegate.Set(onFinished, del); }
	public void RemoveOnFinished(EventDelegate del) { onFinished.Remove(del); }

	public static T Begin<T>(GameObject go, float duration) where T : UITweener
	{
		T comp = go.GetComponent<T>();
		if (comp == null) comp = go.AddComponent<T>();
		comp.mStart = -1f;
		// Zero duration ends at the next Update here; NGUI's Begin applies the end value at once.
		comp.duration = duration;
		comp.enabled = true;
		return comp;
	}
}
