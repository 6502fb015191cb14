// NGUI replacement: UITable, which lays its active children out by their widgets' sizes, columns to a row (0: one row).
using System.Collections.Generic;
using UnityEngine;

public class UITable : UIWidgetContainer
{
	public delegate void OnReposition();

	public int columns;
	public bool repositionNow;
	public OnReposition onReposition;

	void Start() { Reposition(); }

	void Update()
	{
		if (!repositionNow) return;
		repositionNow = false;
		Reposition();
	}

	/// <summary>
	/// Items keep child order, flow downward and get no padding; NGUI's sorting, direction and
	/// padding settings are absent.
	/// </summary>
	public void Reposition()
	{
		var items = new List<Transform>();
		Transform t = transform;
		for (int i = 0; i < t.childCount; i++)
			if (t.GetChild(i).gameObject.activeSelf) items.Add(t.GetChild(i));
		int cols = columns > 0 ? columns : Mathf.Max(items.Count, 1);
		var bounds = new Bounds[items.Count];
		var colWidth = new float[cols];
		var rowHeight = new float[(items.Count + cols - 1) / cols];
		for (int i = 0; i < items.Count; i++)
		{
			bounds[i] = NGUITools.WidgetBounds(items[i], items[i]);
			colWidth[i % cols] = Mathf.Max(colWidth[i % cols], bounds[i].size.x);
			rowHeight[i / cols] = Mathf.Max(rowHeight[i / cols], bounds[i].size.y);
		}
		float x = 0f, y = 0f;
		for (int i = 0; i < items.Count; i++)
		{
			int c = i % cols;
			if (c == 0 && i > 0) { x = 0f; y += rowHeight[i / cols - 1]; }
			items[i].localPosition = new Vector3(x - bounds[i].min.x, -y - bounds[i].max.y, items[i].localPosition.z);
			x += colWidth[c];
		}
		if (onReposition != null) onReposition();
	}
}
