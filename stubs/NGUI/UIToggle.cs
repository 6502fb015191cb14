// NGUI replacement: UIToggle, which keeps its state; switching one on in a group switches the others off.
using System.Collections.Generic;

public class UIToggle : UIWidgetContainer
{
	static readonly List<UIToggle> list = new List<UIToggle>();

	public int group;
	bool mValue;

	public bool value { get { return mValue; } set { Set(value); } }

	void OnEnable() { list.Add(this); }
	void OnDisable() { list.Remove(this); }

	public void Set(bool state)
	{
		mValue = state;
		if (!state || group == 0) return;
		foreach (UIToggle t in list.ToArray())
			if (t != this && t.group == group) t.mValue = false;
	}
}
