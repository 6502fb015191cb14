// Engine stand-in: replaces UnityEngine's rendering objects (textures, materials, shaders, meshes, renderers, GL) for this project; they keep what is set and draw nothing.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
		public virtual int width { get; set; }
		public virtual int height { get; set; }
		public int anisoLevel { get; set; }
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
		/// <summary>
		/// Returns no bytes, where Unity encodes the texture as JPG.
		/// </summary>
		public byte[] EncodeToJPG() { return new byte[0]; }
	}

	public class RenderTexture : Texture
	{
		/// <summary>
		/// The depth argument is dropped, where Unity uses it as the depth buffer's bits.
		/// </summary>
		public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; }
		public static RenderTexture active { get; set; }
		public RenderTextureFormat format { get; set; }
		public int antiAliasing { get; set; } = 1;
		public void Release() { }
	}

	public enum FilterMode
	{
		Point,
		Bilinear,
		Trilinear
	}

	public enum RenderTextureFormat
	{
		Default = 7
	}

	public class Shader : Object
	{
	}

	public class Material : Object
	{
		readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public Material(Shader shader) { this.shader = shader; }
		public Material(string contents) { shader = new Shader { name = contents }; }
		public Material(Material source) { shader = source.shader; mainTexture = source.mainTexture; renderQueue = source.renderQueue; name = source.name; values = new Dictionary<string, object>(source.values); }
		public Shader shader { get; set; }
		public Texture mainTexture { get; set; }
		public int renderQueue { get; set; } = 2000;
		public void SetFloat(string propertyName, float value) { values[propertyName] = value; }
		public void SetColor(string propertyName, Color value) { values[propertyName] = value; }
		public void SetVector(string propertyName, Vector4 value) { values[propertyName] = value; }
		public void SetTexture(string propertyName, Texture value) { values[propertyName] = value; }
		/// <summary>
		/// Activates nothing and always returns true, where Unity sets up the shader pass for
		/// drawing.
		/// </summary>
		public bool SetPass(int pass) { return true; }
	}

	public class Mesh : Object
	{
		public Vector3[] vertices { get; set; } = new Vector3[0];
		public int[] triangles { get; set; } = new int[0];
	}

	public class Font : Object
	{
	}

	public class MeshFilter : Component
	{
		public Mesh sharedMesh { get; set; }
	}

	public class Renderer : Component
	{
		Material own;
		public Material sharedMaterial { get; set; }
		public Material material
		{
			get
			{
				if (own == null && sharedMaterial != null) own = new Material(sharedMaterial);
				return own;
			}
			set { own = value; sharedMaterial = value; }
		}
		/// <summary>
		/// Gives a zero-size box at the transform's position, where Unity gives the world box
		/// around what the renderer draws.
		/// </summary>
		public Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
	}

	public class MeshRenderer : Renderer
	{
	}

	public class TrailRenderer : Renderer
	{
	}

	public static class GL
	{
		public const int LINES = 1;
		public static void Begin(int mode) { }
		public static void End() { }
		public static void Color(Color c) { }
		public static void Vertex3(float x, float y, float z) { }
		public static void PushMatrix() { }
		public static void PopMatrix() { }
		public static void LoadPixelMatrix() { }
	}

	public static class Graphics
	{
		public static void Blit(Texture source, RenderTexture dest) { }
		public static void Blit(Texture source, RenderTexture dest, Material mat) { }
	}

	public enum PrimitiveType
	{
		Cylinder = 2,
		Cube = 3
	}

	public class SkinnedMeshRenderer : Renderer
	{
	}

	public class Light : Behaviour
	{
	}

	public enum BlendWeights
	{
	}

	public static class QualitySettings
	{
	}

	public static class RenderSettings
	{
	}
}
