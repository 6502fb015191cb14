// NGUI replacement: UIRect, the base of widgets and panels (alpha, anchors).
public abstract class UIRect : UnityEngine.MonoBehaviour
{
	public abstract float alpha { get; set; }

	public void UpdateAnchors() { }
}
