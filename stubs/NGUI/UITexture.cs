// NGUI replacement: UITexture, a widget showing a texture with a shader or material.
using UnityEngine;

public class UITexture : UIBasicSprite
{
	public Texture mainTexture;
	public Shader shader;
	public bool autoResizeBoxCollider;
	public System.Action<Material> onRender;

	public void SetDirty() { }
}
