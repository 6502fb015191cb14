// Engine stand-in: replaces UnityEngine's animation types for this project; they keep what is set and animate nothing.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animation : Behaviour, IEnumerable
	{
		readonly List<AnimationState> states = new List<AnimationState>();
		string playing;
		/// <summary>
		/// Always returns true in this stub, even with no clip; Unity returns false when the
		/// animation cannot be played.
		/// </summary>
		public bool Play() { return true; }
		public bool Play(string animation) { playing = animation; return true; }
		public void Stop(string name) { if (playing == name) playing = null; }
		public void Rewind(string name) { }
		public IEnumerator GetEnumerator() { return states.GetEnumerator(); }
	}

	public class AnimationState : TrackedReference
	{
		public float speed { get; set; } = 1f;
	}

	public class AnimationClip : Object
	{
	}

	public class AnimationCurve
	{
		public Keyframe[] keys { get; set; }
		public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }
	}

	public struct Keyframe
	{
		public float time, value, inTangent, outTangent;
		public Keyframe(float time, float value, float inTangent, float outTangent)
		{
			this.time = time;
			this.value = value;
			this.inTangent = inTangent;
			this.outTangent = outTangent;
		}
	}

	public class Animator : Behaviour
	{
		string state = "";
		public float speed { get; set; } = 1f;
		public void Play(string stateName) { Play(stateName, -1, 0f); }
		public void Play(string stateName, int layer, float normalizedTime) { state = stateName; }
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo(state); }
		public AnimationInfo[] GetCurrentAnimationClipState(int layerIndex) { return new AnimationInfo[0]; }
	}

	public struct AnimatorStateInfo
	{
		readonly string state;
		internal AnimatorStateInfo(string state) { this.state = state; }
		public bool IsName(string name) { return state == name; }
		/// <summary>
		/// Always 0 in this stub; in Unity it grows as the state plays.
		/// </summary>
		public float normalizedTime { get { return 0f; } }
	}

	public struct AnimationInfo
	{
		public AnimationClip clip { get { return null; } }
	}

	public class TrackedReference
	{
	}

	public enum AnimationBlendMode
	{
	}

	public enum PlayMode
	{
	}

	public enum QueueMode
	{
	}

	public enum WrapMode
	{
	}
}
