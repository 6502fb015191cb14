// NGUI replacement: UIBasicSprite, the base of sprites and textures.
public class UIBasicSprite : UIWidget
{
	public enum Flip { Nothing, Horizontally, Vertically, Both }

	public float fillAmount = 1f;
}
