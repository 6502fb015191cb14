/*
 * Base panel owned by an NxWidget. It tracks an open flag and broadcasts child-widget changes.
 * AttachWidget and DetachWidget call every subscribed handler with true or false and always return
 * true, while Open and Close only flip the flag that OnUpdateWiget reads through isOpen.
 * Subclasses can override all of these, and the base Destory does nothing.
 */
using System.Collections.Generic;
using LuaInterface;

namespace Game.Brivotra
{
	//通用的面板界面--包括UVWidget以及UVPanel
	public class NxPanel
	{
		protected bool m_isOpen = false;
		protected NxWidget m_parent = null;

		public delegate void OnChangeChildWidget(NxWidget widget, bool bAttack);
		private List<OnChangeChildWidget> m_onChangeWidgetEvents = new List<OnChangeChildWidget>();

		public NxPanel(NxWidget parent)
		{
			m_parent = parent;
		}

		public virtual void Open()
		{
			m_isOpen = true;
		}

		public virtual void Close()
		{
			m_isOpen = false;
		}

		public virtual void Destory() {}

		public bool isOpen
		{
			get
			{
				return m_isOpen;
			}
		}

		[NoToLua]
		public virtual bool AttachWidget(NxWidget widget)
		{
			// Handlers run in the order they were added. A handler added twice runs twice, and
			// RemoveWidgetEvent removes only one copy.
			for (int i = 0; i < m_onChangeWidgetEvents.Count; i++)
			{
				m_onChangeWidgetEvents[i](widget, true);
			}

			return true;
		}
		[NoToLua]
		public virtual bool DetachWidget(NxWidget widget)
		{
			for (int i = 0; i < m_onChangeWidgetEvents.Count; i++)
			{
				m_onChangeWidgetEvents[i](widget, false);
			}

			return true;
		}

		public NxWidget parent
		{
			get { return m_parent; }
			set { m_parent = value; }
		}

		public void AddWidgetEvent(OnChangeChildWidget func)
		{
			m_onChangeWidgetEvents.Add(func);
		}

		public void RemoveWidgetEvent(OnChangeChildWidget func)
		{
			m_onChangeWidgetEvents.Remove(func);
		}
	}
}
