// Engine stand-in: replaces UnityEngine's Component and Behaviour for this project.
using System;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject go;

		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public override string name { get { return go.name; } set { go.name = value; } }

		public T GetComponent<T>() { return go.GetComponent<T>(); }
		public T[] GetComponentsInChildren<T>() { return go.GetComponentsInChildren<T>(false); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) { return go.GetComponentsInChildren<T>(includeInactive); }
		public T GetComponentInChildren<T>() { return go.GetComponentInChildren<T>(); }

		internal virtual void ResetForCopy(GameObject owner) { go = owner; }
		internal virtual void Destroying(bool wasActive)
		{
			destroyed = true;
			go.components.Remove(this);
		}
		internal override void DestroyNow()
		{
			if (this is Transform) { Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead."); return; }
			if (!destroyed) Destroying(go.activeInHierarchy);
		}
	}

	public class Behaviour : Component
	{
		bool on = true;
		public bool enabled
		{
			get { return on; }
			set
			{
				if (on == value) return;
				on = value;
				EnabledChanged();
			}
		}
		public bool isActiveAndEnabled { get { return on && !destroyed && go.activeInHierarchy; } }
		internal virtual void EnabledChanged() { }
	}
}
