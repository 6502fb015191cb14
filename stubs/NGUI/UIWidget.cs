// NGUI replacement: UIWidget, a rectangle on screen that keeps its size, pivot, depth, color and material.
using UnityEngine;

public class UIWidget : UIRect
{
	public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

	public delegate void OnDimensionsChanged();
	public delegate void OnPostFillCallback(UIWidget widget);
	public delegate bool HitCheck(Vector3 worldPos);

	public Color color = Color.white;
	public int width = 100;
	public int height = 100;
	public int depth;
	public Pivot pivot = Pivot.Center;
	public UIDrawCall drawCall;
	public virtual Material material { get; set; }

	public override float alpha { get { return color.a; } set { color.a = value; } }

	public Vector2 localSize { get { return new Vector2(width, height); } }

	public Vector3 localCenter
	{
		get
		{
			int p = (int)pivot;
			return new Vector3((0.5f - p % 3 * 0.5f) * width, (p / 3 * 0.5f - 0.5f) * height);
		}
	}

	public Bounds CalculateBounds() { return new Bounds(localCenter, new Vector3(width, height)); }

	/// <summary>
	/// Does nothing here; NGUI flags the widget to rebuild its geometry.
	/// </summary>
	public void MarkAsChanged() { }
}
