/*
 * Forwards Update and FixedUpdate to delegates, passing Time.time with Time.smoothDeltaTime, or
 * Time.fixedTime with Time.fixedDeltaTime. The static current points at this listener during each
 * call. Get reuses an existing component, and onDestroy is skipped once the app is quitting.
 */
using UnityEngine;

namespace Game.Brivotra
{
	public class NxWidgetUpdateListener : MonoBehaviour
	{
		static public NxWidgetUpdateListener current;

		public delegate void VoidDelegate();
		public delegate void UpdateDelegate(float time, float delta);
		public UpdateDelegate onUpdate;
		public UpdateDelegate onFixedUpdate;
		public VoidDelegate onDestroy;

		static public NxWidgetUpdateListener Get(GameObject go)
		{
			NxWidgetUpdateListener listener = go.GetComponent<NxWidgetUpdateListener>();
			if (listener == null)
				listener = go.AddComponent<NxWidgetUpdateListener>();
			return listener;
		}

		void Update()
		{
			if (onUpdate != null)
			{
				current = this;
				// smoothDeltaTime is Unity's smoothed frame time, not the raw delta of this frame.
				onUpdate(Time.time, Time.smoothDeltaTime);
				current = null;
			}
		}

		void FixedUpdate()
		{
			if (onFixedUpdate != null)
			{
				current = this;
				onFixedUpdate(Time.fixedTime, Time.fixedDeltaTime);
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
