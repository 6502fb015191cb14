// Engine stand-in: replaces UnityEngine's Camera for this project: keeps its settings and computes screen/world conversions.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		Matrix4x4? customProjection;

		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.objects)
				{
					if (go.tag != "MainCamera" || !go.activeInHierarchy) continue;
					Camera c = go.GetComponent<Camera>();
					if (c != null && c.enabled) return c;
				}
				return null;
			}
		}

		public float fieldOfView { get; set; } = 60f;
		public float nearClipPlane { get; set; } = 0.3f;
		public float farClipPlane { get; set; } = 1000f;
		public float depth { get; set; }
		public int cullingMask { get; set; } = -1;
		public int eventMask { get; set; } = -1;
		public bool orthographic { get; set; }
		public float orthographicSize { get; set; } = 5f;
		public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
		public RenderTexture targetTexture { get; set; }
		/// <summary>
		/// Both of these do nothing in this stub; in Unity ResetAspect returns the aspect to the
		/// screen's and Render draws the camera once.
		/// </summary>
		public void ResetAspect() { }
		public void Render() { }

		float pixelWidth { get { return targetTexture != null ? targetTexture.width : Screen.width; } }
		float pixelHeight { get { return targetTexture != null ? targetTexture.height : Screen.height; } }

		public Matrix4x4 projectionMatrix
		{
			get
			{
				if (customProjection.HasValue) return customProjection.Value;
				float aspect = pixelWidth / pixelHeight, n = nearClipPlane, f = farClipPlane;
				Matrix4x4 m = new Matrix4x4();
				if (orthographic)
				{
					m.m00 = 1f / (orthographicSize * aspect);
					m.m11 = 1f / orthographicSize;
					m.m22 = -2f / (f - n);
					m.m23 = -(f + n) / (f - n);
					m.m33 = 1f;
				}
				else
				{
					float c = 1f / Mathf.Tan(fieldOfView * Mathf.Deg2Rad / 2f);
					m.m00 = c / aspect;
					m.m11 = c;
					m.m22 = (f + n) / (n - f);
					m.m23 = 2f * f * n / (n - f);
					m.m32 = -1f;
				}
				return m;
			}
			set { customProjection = value; }
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Transform t = transform;
			Vector3 local = Quaternion.Inverse(t.rotation) * (position - t.position);
			Matrix4x4 p = projectionMatrix;
			Vector3 v = new Vector3(local.x, local.y, -local.z);
			float w = p.m30 * v.x + p.m31 * v.y + p.m32 * v.z + p.m33;
			Vector3 ndc = p.MultiplyPoint3x4(v) / w;
			return new Vector3((ndc.x + 1f) / 2f * pixelWidth, (ndc.y + 1f) / 2f * pixelHeight, local.z);
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			float x = position.x / pixelWidth * 2f - 1f, y = position.y / pixelHeight * 2f - 1f;
			Vector3 a = Unproject(x, y, -1f), b = Unproject(x, y, 1f);
			return new Ray(a, b - a);
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			float x = position.x / pixelWidth * 2f - 1f, y = position.y / pixelHeight * 2f - 1f;
			Vector3 a = Quaternion.Inverse(transform.rotation) * (Unproject(x, y, -1f) - transform.position);
			Vector3 b = Quaternion.Inverse(transform.rotation) * (Unproject(x, y, 1f) - transform.position);
			float t = Mathf.Abs(b.z - a.z) < 1e-6f ? 0f : (position.z - a.z) / (b.z - a.z);
			return transform.position + transform.rotation * (a + (b - a) * t);
		}

		Vector3 Unproject(float x, float y, float z)
		{
			Vector3 v = projectionMatrix.inverse.MultiplyPoint(new Vector3(x, y, z));
			return transform.position + transform.rotation * new Vector3(v.x, v.y, -v.z);
		}
	}

	public enum CameraClearFlags
	{
		Skybox = 1,
		Depth = 3
	}
}
