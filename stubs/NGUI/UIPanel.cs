// NGUI replacement: UIPanel, which keeps its depth, alpha and clip region; moving the clip offset tells onClipMove.
using UnityEngine;

public class UIPanel : UIRect
{
	public delegate void OnClippingMoved(UIPanel panel);

	public int depth;
	public bool widgetsAreStatic;
	public Vector4 baseClipRegion = new Vector4(0f, 0f, Screen.width, Screen.height);
	public OnClippingMoved onClipMove;
	float mAlpha = 1f;
	Vector2 mClipOffset;

	public override float alpha { get { return mAlpha; } set { mAlpha = Mathf.Clamp01(value); } }

	public Vector2 clipOffset
	{
		get { return mClipOffset; }
		set
		{
			// Any exact change tells onClipMove here; NGUI ignores changes of 0.001 or less on
			// each axis.
			if (mClipOffset == value) return;
			mClipOffset = value;
			if (onClipMove != null) onClipMove(this);
		}
	}

	public float width { get { return baseClipRegion.z; } }
	public float height { get { return baseClipRegion.w; } }

	internal Vector4 finalClipRegion
	{
		get { return new Vector4(baseClipRegion.x + mClipOffset.x, baseClipRegion.y + mClipOffset.y, baseClipRegion.z, baseClipRegion.w); }
	}

	public Vector3[] worldCorners
	{
		get
		{
			Vector4 r = finalClipRegion;
			float x0 = r.x - r.z * 0.5f, y0 = r.y - r.w * 0.5f, x1 = x0 + r.z, y1 = y0 + r.w;
			Transform t = transform;
			return new Vector3[] { t.TransformPoint(new Vector3(x0, y0)), t.TransformPoint(new Vector3(x0, y1)),
				t.TransformPoint(new Vector3(x1, y1)), t.TransformPoint(new Vector3(x1, y0)) };
		}
	}
}
