// NGUI replacement: UIPopupList, which keeps its atlas and fonts.
public class UIPopupList : UIWidgetContainer
{
	public UIAtlas atlas;
	public UnityEngine.Font trueTypeFont;
	public UIFont bitmapFont;
}
