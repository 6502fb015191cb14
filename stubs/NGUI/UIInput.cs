// NGUI replacement: UIInput, which keeps its value and default text and shows them on its label.
public class UIInput : UnityEngine.MonoBehaviour
{
	public enum KeyboardType { Default, ASCIICapable, NumbersAndPunctuation, URL, NumberPad, PhonePad, NamePhonePad, EmailAddress }

	public delegate char OnValidate(string text, int charIndex, char addedChar);

	public UILabel label;
	string mValue = "";
	string mDefaultText = "";

	public string value
	{
		get { return mValue; }
		set { mValue = value ?? ""; UpdateLabel(); }
	}

	public string defaultText
	{
		get { return mDefaultText; }
		set { mDefaultText = value ?? ""; UpdateLabel(); }
	}

	void UpdateLabel()
	{
		if (label != null) label.text = mValue.Length > 0 ? mValue : mDefaultText;
	}
}
