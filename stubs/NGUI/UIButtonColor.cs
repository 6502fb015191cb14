// NGUI replacement: UIButtonColor, the base of buttons, with its states.
public class UIButtonColor : UIWidgetContainer
{
	public enum State { Normal, Hover, Pressed, Disabled }
}
