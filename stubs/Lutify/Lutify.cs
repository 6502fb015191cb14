// Lutify stand-in: replaces the Lutify colour-grading image effect for this project; it keeps what is set on it and grades nothing.
using UnityEngine;

public class Lutify : MonoBehaviour
{
	public enum SplitMode
	{
		None,
		Horizontal,
		Vertical
	}

	public Texture2D LookupTexture;
	public SplitMode Split;
	public bool ForceCompatibility;
	public FilterMode LutFiltering;
	public float Blend;
	public int _LastSelectedCategory;
	public int _ThumbWidth;
	public int _ThumbHeight;
	public RenderTexture _PreviewRT;
	public int renderTexWidth;
	public int renderTexHeight;
	public int renderTexDepth;
	public RenderTexture m_renderTex;
	public Shader Shader2D;
	public Shader Shader3D;

	public bool IsLinear { get { return false; } }
	public Material Material { get; private set; }

	public void RebuildRenderTexture()
	{
		m_renderTex = new RenderTexture(renderTexWidth, renderTexHeight, renderTexDepth);
	}

	public bool ValidDimensions(Texture2D tex)
	{
		return tex != null;
	}
}
