// NGUI replacement: UIScrollView, which moves its panel's position and clip offset to keep the content in view; no dragging.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
	public enum Movement { Horizontal, Vertical, Unrestricted, Custom }

	public delegate void OnDragNotification();

	public Movement movement = Movement.Horizontal;

	public UIPanel panel { get { return GetComponent<UIPanel>(); } }

	void MoveRelative(Vector3 relative)
	{
		transform.localPosition += relative;
		panel.clipOffset -= (Vector2)relative;
	}

	/// <summary>
	/// Always aligns content to the clip's top left; NGUI uses relativePositionOnReset instead.
	/// </summary>
	public void ResetPosition()
	{
		Bounds b = NGUITools.WidgetBounds(transform, transform);
		Vector4 clip = panel.finalClipRegion;
		float dx = clip.x - clip.z * 0.5f - b.min.x, dy = clip.y + clip.w * 0.5f - b.max.y;
		MoveRelative(new Vector3(movement == Movement.Vertical ? 0f : dx, movement == Movement.Horizontal ? 0f : dy));
	}

	public bool RestrictWithinBounds(bool instant)
	{
		Bounds b = NGUITools.WidgetBounds(transform, transform);
		Vector4 clip = panel.finalClipRegion;
		float vx = clip.x - clip.z * 0.5f, vy = clip.y - clip.w * 0.5f;
		float dx = Shift(b.min.x, b.max.x, vx, vx + clip.z, false), dy = Shift(b.min.y, b.max.y, vy, vy + clip.w, true);
		if (movement == Movement.Horizontal) dy = 0f;
		// Custom moves both axes here; NGUI limits it by customMovement, which is absent.
		if (movement == Movement.Vertical) dx = 0f;
		if (Mathf.Abs(dx) < 0.001f && Mathf.Abs(dy) < 0.001f) return false;
		var relative = new Vector3(-dx, -dy);
		if (instant) MoveRelative(relative);
		else SpringPanel.Begin(gameObject, transform.localPosition + relative, 13f);
		return true;
	}

	static float Shift(float cMin, float cMax, float vMin, float vMax, bool topFirst)
	{
		if (cMax - cMin <= vMax - vMin) return topFirst ? cMax - vMax : cMin - vMin;
		if (vMin < cMin) return cMin - vMin;
		if (vMax > cMax) return cMax - vMax;
		return 0f;
	}
}
