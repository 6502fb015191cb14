// NGUI replacement: UIButton, which keeps its click delegates and runs them on the "OnClick" message.
using System.Collections.Generic;

public class UIButton : UIButtonColor
{
	public List<EventDelegate> onClick = new List<EventDelegate>();

	void OnClick()
	{
		if (enabled) EventDelegate.Execute(onClick);
	}
}
