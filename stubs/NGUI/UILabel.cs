// NGUI replacement: UILabel, a widget showing text in a font.
using UnityEngine;

public class UILabel : UIWidget
{
	public enum Effect { None, Shadow, Outline }

	public delegate string ModifierFunc(string s);

	public string text = "";
	public int fontSize = 16;
	public Font trueTypeFont;
	public UIFont bitmapFont;
}
