// NGUI replacement: UICamera, which keeps its event settings and tells onScreenResize when the screen size changes; no input is read.
using System.Collections.Generic;
using UnityEngine;

public class UICamera : MonoBehaviour
{
	public enum EventType { World_3D, UI_3D, World_2D, UI_2D }

	public delegate void OnScreenResize();

	static readonly List<UICamera> list = new List<UICamera>();
	static int mWidth, mHeight;
	public static OnScreenResize onScreenResize;

	public EventType eventType = EventType.UI_3D;
	public LayerMask eventReceiverMask = -1;
	public bool debug;
	public bool autoHideCursor = true;
	public bool useMouse = true;
	public bool useTouch = true;
	public bool useKeyboard = true;
	public bool useController = true;

	public static Camera mainCamera { get { return list.Count > 0 ? list[0].GetComponent<Camera>() : null; } }
	/// <summary>
	/// Always mainCamera here, the first enabled UICamera; NGUI sets it to the camera handling the
	/// current event.
	/// </summary>
	public static Camera currentCamera { get { return mainCamera; } }

	void OnEnable() { list.Add(this); }
	void OnDisable() { list.Remove(this); }

	void Update()
	{
		if (list[0] != this || (mWidth == Screen.width && mHeight == Screen.height)) return;
		bool resized = mWidth != 0;
		mWidth = Screen.width;
		mHeight = Screen.height;
		if (resized && onScreenResize != null) onScreenResize();
	}
}
