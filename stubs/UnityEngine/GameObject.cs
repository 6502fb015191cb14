// Engine stand-in: replaces UnityEngine's GameObject for this project.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool selfActive = true;
		Transform trans;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, true, false) { }
		internal GameObject(string name, bool active, bool asset)
		{
			this.name = name;
			selfActive = active;
			trans = new Transform();
			trans.go = this;
			components.Add(trans);
			if (!asset) Engine.objects.Add(this);
		}

		public Transform transform { get { return trans; } }
		public int layer { get; set; }
		public string tag { get; set; } = "Untagged";
		public bool activeSelf { get { return selfActive; } }
		public bool activeInHierarchy { get { return selfActive && (trans.parent is null || trans.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			if (value == selfActive || destroyed) return;
			bool was = activeInHierarchy;
			selfActive = value;
			if (was != activeInHierarchy) ActivateTree(!was);
		}
		internal void SetActiveSilently(bool value) { selfActive = value; }

		internal void ActivateTree(bool on)
		{
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour b && !b.destroyed) b.ActiveChanged(on);
			foreach (Transform t in trans.children.ToArray())
				if (t.gameObject.selfActive) t.gameObject.ActivateTree(on);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(r.m_Type0) == null) AddComponent(r.m_Type0);
			var c = (Component)Activator.CreateInstance(type, true);
			c.go = this;
			components.Add(c);
			if (c is MonoBehaviour b && activeInHierarchy) b.ActiveChanged(true);
			return c;
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c) && !c.destroyed) return c;
			return null;
		}
		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public Component[] GetComponents(Type type)
		{
			var res = new List<Component>();
			foreach (Component c in components)
				if (type.IsInstanceOfType(c) && !c.destroyed) res.Add(c);
			return res.ToArray();
		}
		public T[] GetComponents<T>() { return Array.ConvertAll(GetComponents(typeof(T)), c => (T)(object)c); }

		public Component[] GetComponentsInChildren(Type type, bool includeInactive)
		{
			var res = new List<Component>();
			if (includeInactive || activeInHierarchy) Collect(type, includeInactive, res);
			return res.ToArray();
		}
		void Collect(Type type, bool includeInactive, List<Component> res)
		{
			res.AddRange(GetComponents(type));
			foreach (Transform t in trans.children)
				if (includeInactive || t.gameObject.selfActive) t.gameObject.Collect(type, includeInactive, res);
		}
		public T[] GetComponentsInChildren<T>(bool includeInactive) { return Array.ConvertAll(GetComponentsInChildren(typeof(T), includeInactive), c => (T)(object)c); }
		public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
		public Component GetComponentInChildren(Type type)
		{
			Component[] all = GetComponentsInChildren(type, false);
			return all.Length > 0 ? all[0] : null;
		}
		public T GetComponentInChildren<T>() { return (T)(object)GetComponentInChildren(typeof(T)); }
		public Component GetComponentInParent(Type type)
		{
			for (Transform t = trans; !(t is null); t = t.parent)
			{
				if (!t.gameObject.activeInHierarchy) continue;
				Component c = t.gameObject.GetComponent(type);
				if (c != null) return c;
			}
			return null;
		}
		public T GetComponentInParent<T>() { return (T)(object)GetComponentInParent(typeof(T)); }

		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			bool received = false;
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour b && !b.destroyed && b.CallMessage(methodName, value)) received = true;
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject CreatePrimitive(PrimitiveType type)
		{
			var go = new GameObject(type.ToString());
			go.AddComponent<MeshFilter>().sharedMesh = new Mesh { name = type.ToString() };
			go.AddComponent<MeshRenderer>();
			if (type == PrimitiveType.Cube) go.AddComponent<BoxCollider>();
			else go.AddComponent<CapsuleCollider>();
			return go;
		}

		public static GameObject Find(string name)
		{
			if (name.Contains("/"))
			{
				string[] parts = name.TrimStart('/').Split(new[] { '/' }, 2);
				foreach (GameObject go in Engine.objects)
				{
					if (go.trans.parent is null && go.name == parts[0] && go.activeInHierarchy)
					{
						if (parts.Length == 1) return go;
						Transform t = go.trans.Find(parts[1]);
						if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
					}
				}
				return null;
			}
			foreach (GameObject go in Engine.objects)
				if (go.name == name && go.activeInHierarchy && !go.destroyed) return go;
			return null;
		}

		internal override void DestroyNow()
		{
			if (destroyed) return;
			bool wasActive = activeInHierarchy;
			foreach (Transform t in trans.children.ToArray()) t.gameObject.DestroyNow();
			for (int i = components.Count - 1; i >= 0; i--)
				if (i < components.Count) components[i].Destroying(wasActive);
			trans.AttachTo(null);
			destroyed = true;
			foreach (Component c in components) c.destroyed = true;
			Engine.objects.Remove(this);
		}
	}

	public enum SendMessageOptions
	{
		RequireReceiver,
		DontRequireReceiver
	}
}
