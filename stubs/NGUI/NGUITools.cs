// NGUI replacement: NGUITools, helpers acting on the engine stand-in's GameObjects.
using UnityEngine;

public static class NGUITools
{
	public static GameObject AddChild(GameObject parent)
	{
		var go = new GameObject();
		Attach(go, parent);
		return go;
	}

	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = Object.Instantiate(prefab);
		Attach(go, parent);
		return go;
	}

	static void Attach(GameObject go, GameObject parent)
	{
		if (parent == null) return;
		Transform t = go.transform;
		t.SetParent(parent.transform, false);
		t.localPosition = Vector3.zero;
		t.localRotation = Quaternion.identity;
		t.localScale = Vector3.one;
		go.layer = parent.layer;
	}

	public static bool GetActive(GameObject go) { return go != null && go.activeInHierarchy; }

	public static void Destroy(Object obj)
	{
		if (obj == null) return;
		// A Transform goes straight to Object.Destroy here, unlike NGUI, which destroys its
		// GameObject; NGUI also uses DestroyImmediate outside play mode.
		if (obj is GameObject go) go.transform.SetParent(null);
		Object.Destroy(obj);
	}

	public static void MarkParentAsChanged(GameObject go)
	{
		foreach (UIWidget w in go.GetComponentsInChildren<UIWidget>(true)) w.MarkAsChanged();
	}

	public static void SetLayer(GameObject go, int layer)
	{
		go.layer = layer;
		Transform t = go.transform;
		for (int i = 0; i < t.childCount; i++) SetLayer(t.GetChild(i).gameObject, layer);
	}

	internal static Bounds WidgetBounds(Transform relativeTo, Transform content)
	{
		UIWidget[] widgets = content.GetComponentsInChildren<UIWidget>(false);
		if (widgets.Length == 0) return new Bounds(relativeTo.InverseTransformPoint(content.position), Vector3.zero);
		var b = new Bounds();
		for (int i = 0; i < widgets.Length; i++)
		{
			Bounds w = widgets[i].CalculateBounds();
			Vector3 min = relativeTo.InverseTransformPoint(widgets[i].transform.TransformPoint(w.min));
			Vector3 max = relativeTo.InverseTransformPoint(widgets[i].transform.TransformPoint(w.max));
			if (i == 0) b = new Bounds(min, Vector3.zero);
			else b.Encapsulate(min);
			b.Encapsulate(max);
		}
		return b;
	}
}
