// Engine stand-in: replaces UnityEngine's Input and TouchScreenKeyboard for this project (no device: no key, no touch).
namespace UnityEngine
{
	public static class Input
	{
		/// <summary>
		/// Always reports no input, unlike Unity, which reads the device.
		/// </summary>
		public static bool GetKey(KeyCode key) { return false; }
		public static bool GetKeyDown(KeyCode key) { return false; }
		public static bool GetKeyUp(KeyCode key) { return false; }
		public static int touchCount { get { return 0; } }
		public static Touch[] touches { get { return new Touch[0]; } }
		public static bool GetMouseButton(int button) { return false; }
		public static bool GetMouseButtonDown(int button) { return false; }
		public static Vector3 mousePosition { get { return Vector3.zero; } }
	}

	public struct Touch
	{
		public Vector2 position { get; set; }
		public Vector2 rawPosition { get; set; }
		public int fingerId { get; set; }
		public TouchPhase phase { get; set; }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode
	{
		Escape = 27,
		Space = 32,
		A = 97,
		D = 100,
		E = 101,
		S = 115,
		W = 119,
		F2 = 283
	}

	public class TouchScreenKeyboard
	{
		public static bool isSupported { get { return false; } }
		public static bool visible { get { return false; } }
		public static bool hideInput { get; set; }
		public static Rect area { get { return new Rect(0f, 0f, 0f, 0f); } }
	}
}
