// NGUI replacement: UIStretch, which sizes the widget on its object to the screen by its style.
using UnityEngine;

public class UIStretch : MonoBehaviour
{
	public enum Style { None, Horizontal, Vertical, Both }

	public Style style;

	void Update()
	{
		UIWidget widget = GetComponent<UIWidget>();
		if (widget == null) return;
		if (style == Style.Horizontal || style == Style.Both) widget.width = Screen.width;
		if (style == Style.Vertical || style == Style.Both) widget.height = Screen.height;
	}
}
