// Engine stand-in: replaces UnityEngine's Object (names, destroy, instantiate, find) for this project.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		static int nextId;
		int id = ++nextId;
		string objName = "";
		internal bool destroyed;
		internal bool keepOnLoad;

		public virtual string name { get { return objName; } set { objName = value; } }
		public HideFlags hideFlags { get; set; }
		public int GetInstanceID() { return id; }

		public static bool operator ==(Object a, Object b)
		{
			bool an = a is null || a.destroyed, bn = b is null || b.destroyed;
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !(o is null) && !o.destroyed; }
		public override bool Equals(object o) { return o is Object u ? this == u : (o == null && destroyed); }
		public override int GetHashCode() { return id; }
		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t)
		{
			if (obj is null || obj.destroyed) return;
			Engine.ScheduleDestroy(obj, t);
		}
		public static void DestroyImmediate(Object obj) { DestroyImmediate(obj, false); }
		public static void DestroyImmediate(Object obj, bool allowDestroyingAssets)
		{
			if (obj is null || obj.destroyed) return;
			// allowDestroyingAssets is ignored here. Unity refuses to destroy an asset unless it
			// is true.
			obj.DestroyNow();
		}
		internal virtual void DestroyNow() { destroyed = true; }

		public static void DontDestroyOnLoad(Object target)
		{
			if (target is Component c) target = c.gameObject;
			// A child object makes its whole root hierarchy survive loads here. Unity accepts only
			// root GameObjects, or components on them, and warns for a child.
			if (target is GameObject go) go.transform.root.gameObject.keepOnLoad = true;
			else if (!(target is null)) target.keepOnLoad = true;
		}

		public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }
		public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Instantiate((Object)original, parent); }
		public static Object Instantiate(Object original, Transform parent)
		{
			Object o = Instantiate(original);
			GameObject go = o is Component c ? c.gameObject : o as GameObject;
			if (go != null) go.transform.SetParent(parent, false);
			return o;
		}
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object o = Instantiate(original);
			GameObject go = o is Component c ? c.gameObject : o as GameObject;
			if (go != null) { go.transform.position = position; go.transform.rotation = rotation; }
			return o;
		}
		public static Object Instantiate(Object original)
		{
			if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			if (original is GameObject g) return CloneHierarchy(g);
			if (original is Component comp)
			{
				var map = new Dictionary<Object, Object>();
				CloneHierarchy(comp.gameObject, map);
				return map[comp];
			}
			Object copy = (Object)original.MemberwiseClone();
			copy.ResetIdentity();
			copy.name = original.name + "(Clone)";
			return copy;
		}

		internal void ResetIdentity()
		{
			id = ++nextId;
			keepOnLoad = false;
			destroyed = false;
		}

		static GameObject CloneHierarchy(GameObject g) { return CloneHierarchy(g, new Dictionary<Object, Object>()); }

		static GameObject CloneHierarchy(GameObject g, Dictionary<Object, Object> map)
		{
			GameObject root = CopyTree(g, null, map);
			root.name = g.name + "(Clone)";
			foreach (var pair in map)
			{
				if (!(pair.Value is Component c) || c is Transform) continue;
				for (Type t = c.GetType(); t != typeof(Component) && t != null; t = t.BaseType)
				{
					if (t.Namespace == "UnityEngine") continue;
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (f.FieldType.IsValueType) continue;
						object v = f.GetValue(c);
						if (v is IList list) f.SetValue(c, CopyList(list, map));
						else if (v is Object u && !(u is null) && map.TryGetValue(u, out Object repl)) f.SetValue(c, repl);
					}
				}
			}
			root.transform.localPosition = g.transform.position;
			root.transform.localRotation = g.transform.rotation;
			if (root.activeInHierarchy) root.ActivateTree(true);
			return root;
		}

		// Each copy gets its own list (or array), its elements of the copied hierarchy re-pointed as fields are.
		static IList CopyList(IList list, Dictionary<Object, Object> map)
		{
			IList copy = list is Array a ? (IList)a.Clone() : (IList)Activator.CreateInstance(list.GetType(), list);
			for (int i = 0; i < copy.Count; i++)
				if (copy[i] is Object u && map.TryGetValue(u, out Object repl)) copy[i] = repl;
			return copy;
		}

		static GameObject CopyTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
		{
			var dst = new GameObject(src.name, false, false);
			map[src] = dst;
			map[src.transform] = dst.transform;
			dst.layer = src.layer;
			dst.tag = src.tag;
			dst.SetActiveSilently(src.activeSelf);
			dst.transform.AttachTo(parent);
			dst.transform.localPosition = src.transform.localPosition;
			dst.transform.localRotation = src.transform.localRotation;
			dst.transform.localScale = src.transform.localScale;
			foreach (Component c in src.components)
			{
				if (c is Transform) continue;
				// MemberwiseClone copies every field, including private ones that are not
				// serialized. Unity clones through serialization, so in a Unity clone such fields
				// start at their initial values instead.
				var copy = (Component)c.MemberwiseClone();
				copy.ResetIdentity();
				copy.ResetForCopy(dst);
				dst.components.Add(copy);
				map[c] = copy;
			}
			foreach (Transform child in src.transform.children.ToArray())
				CopyTree(child.gameObject, dst.transform, map);
			return dst;
		}

		public static Object FindObjectOfType(Type type)
		{
			Object[] all = FindObjectsOfType(type);
			return all.Length > 0 ? all[0] : null;
		}
		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
		public static Object[] FindObjectsOfType(Type type)
		{
			var res = new List<Object>();
			foreach (GameObject go in Engine.objects.ToArray())
			{
				if (go.destroyed || !go.activeInHierarchy) continue;
				if (type.IsInstanceOfType(go)) res.Add(go);
				foreach (Component c in go.components)
					if (type.IsInstanceOfType(c) && !c.destroyed) res.Add(c);
			}
			return res.ToArray();
		}
		public static T[] FindObjectsOfType<T>() where T : Object { return Array.ConvertAll(FindObjectsOfType(typeof(T)), o => (T)o); }
	}

	[Flags]
	public enum HideFlags
	{
		HideInHierarchy = 1,
		HideAndDontSave = 61
	}
}
