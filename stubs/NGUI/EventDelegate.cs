// NGUI replacement: EventDelegate, a callback kept in a list and run by Execute.
using System.Collections.Generic;

/// <summary>
/// Keeps callbacks in lists and runs them in order.
/// </summary>
public class EventDelegate
{
	public delegate void Callback();

	Callback mCallback;

	public EventDelegate() { }
	public EventDelegate(Callback call) { mCallback = call; }

	public bool Execute()
	{
		if (mCallback == null) return false;
		mCallback();
		return true;
	}

	public static void Execute(List<EventDelegate> list)
	{
		if (list == null) return;
		foreach (EventDelegate del in list.ToArray())
			if (del != null) del.Execute();
	}

	public static EventDelegate Set(List<EventDelegate> list, Callback callback)
	{
		var del = new EventDelegate(callback);
		Set(list, del);
		return del;
	}
	public static void Set(List<EventDelegate> list, EventDelegate del)
	{
		if (list == null) return;
		list.Clear();
		list.Add(del);
	}

	public static EventDelegate Add(List<EventDelegate> list, Callback callback)
	{
		if (list == null) return null;
		// Adds duplicates; NGUI returns the entry already holding this callback.
		var del = new EventDelegate(callback);
		list.Add(del);
		return del;
	}

	public static bool Remove(List<EventDelegate> list, Callback callback)
	{
		if (list == null) return false;
		// Removes every match; NGUI removes the first only.
		return list.RemoveAll(d => d != null && d.mCallback == callback) > 0;
	}
}
