/*
 * Relays a GameObject's Unity lifecycle callbacks (awake, enable, disable, destroy) to delegates
 * assigned from outside, and Get attaches the component on demand. While an awake or active-state
 * delegate runs, the static current points at the listener that fired it. Enable, disable and
 * destroy delegates are skipped once AppState.bQuitApp is set.
 */
using UnityEngine;

namespace Game.Brivotra
{
	public class NxActiveEventListener : MonoBehaviour
	{
		static public NxActiveEventListener current;

		public delegate void VoidDelegate();
		public delegate void BoolDelegate(bool state);
		public VoidDelegate onAwake;
		public BoolDelegate onActiveSelf;
		public VoidDelegate onDestroy;

		static public NxActiveEventListener Get(GameObject go)
		{
			NxActiveEventListener listener = go.GetComponent<NxActiveEventListener>();
			if (listener == null) listener = go.AddComponent<NxActiveEventListener>();
			return listener;
		}

		void Awake()
		{
			// When Get adds this component to an active object, Unity runs Awake inside
			// AddComponent, before the caller can assign onAwake, so this fires only for objects
			// that were inactive at that point.
			if (onAwake != null)
			{
				current = this;
				onAwake();
				current = null;
			}
		}

		void OnEnable()
		{
			if (null != onActiveSelf && !AppState.bQuitApp)
			{
				current = this;
				onActiveSelf(true);
				current = null;
			}
		}

		void OnDisable()
		{
			if (null != onActiveSelf && !AppState.bQuitApp)
			{
				current = this;
				onActiveSelf(false);
				current = null;
			}
		}

		void OnDestroy()
		{
			if (null != onDestroy && !AppState.bQuitApp)
			{
				onDestroy();
			}
		}
	}
}
