/*
 * Keeps a name-keyed registry of widgets, each placed under a parent widget's named panel or at
 * top level, and drives their open, close and destroy state. OpenWidget only records the request
 * in bOpen. OnUpdateWiget then shows the widget if its parent panel is open, loading it first when
 * needed. Because the manager subscribes to every registered widget's panel events, opening a
 * parent panel later brings up the children still flagged open, closing it closes them, and
 * deleting it destroys them. Monopolizing widgets close each other, and lazy widgets are destroyed
 * instead of closed.
 */
using System.Collections.Generic;
using LuaInterface;

namespace Game.Brivotra
{
	//基本控件加载Wiget结构信息
	public class WigetInfo
	{
		/// <summary>
		/// Registry key of the parent widget, empty for a top-level widget. parentPanel names the
		/// panel in that parent which OnUpdateWiget attaches this widget to.
		/// </summary>
		public string parentWidget = null;
		public string parentPanel = null;

		public NxWidget widget = null;
		
		/// <summary>
		/// The requested state, set by OpenWidget before the widget may actually be shown.
		/// OnPanelOpen reopens children whose flag is still true, and the load callback in
		/// OnUpdateWiget checks it to drop an open that was cancelled during loading.
		/// </summary>
		public bool bOpen = false;
		/// <summary>
		/// Lazy widgets are destroyed rather than closed by CloseWidget, and they are not recorded
		/// in their parent's loadWidgets.
		/// </summary>
		public bool bLazy = false;
		public bool bMonopolize = false; //是否互斥，在一个父块中只能开启一个Widget
		/// <summary>
		/// RegisterWidget leaves this false. When it is set, closing this widget also closes the
		/// SceneShotView widget.
		/// </summary>
		public bool bSceneShot = false;
		public bool bSoundEffect = true;
		
		/// <summary>
		/// Names of the non-lazy children registered under this widget. DelWidgetInfo walks this
		/// list to remove them recursively.
		/// </summary>
		public List<string> loadWidgets = new List<string>();
	}

	//UVWidget控件管理器
	public class NxLayout : IPanelEvent
	{
		//Singleton instance
		static NxLayout m_instance = null;

		static public NxLayout Instance
		{
			get
			{
				if (m_instance == null)
				{
					m_instance = new NxLayout();
				}
				return m_instance;
			}
		}
		/// <summary>
		/// Maps each registered name to its placement and flags. Entries stay here after
		/// DestroyWidget and leave only through DelWidgetInfo.
		/// </summary>
		Dictionary<string, WigetInfo> m_listMyWidget = new Dictionary<string, WigetInfo>();

		public bool RegisterWidget(	string strWidget,
									NxWidget Widget,
									string strParentWidget = "",
									string strParentPanel = "",
									bool bLazy = false,
									bool bOpen = false,
									bool bMonopolize = false,
									bool bSound = false)
		{
			// Duplicate names are rejected. A named parent must already be registered, so parents
			// have to be registered before their children, while an empty parent name means top
			// level.
			if (m_listMyWidget.ContainsKey(strWidget))
			{
				return false;
			}

			if (false == m_listMyWidget.ContainsKey(strParentWidget) && string.Empty != strParentWidget)
			{
				return false;
			}

			WigetInfo widgetInfo = new WigetInfo();
			widgetInfo.parentWidget = strParentWidget;
			widgetInfo.parentPanel = strParentPanel;
			widgetInfo.bMonopolize = bMonopolize;
			widgetInfo.widget = Widget;
			widgetInfo.bLazy = bLazy;
			widgetInfo.bOpen = bOpen;
			widgetInfo.bSoundEffect = bSound;

			m_listMyWidget.Add(strWidget, widgetInfo);

			if (m_listMyWidget.ContainsKey(strParentWidget) && !bLazy
				&& !string.IsNullOrEmpty(strParentWidget)
				&& !m_listMyWidget[strParentWidget].loadWidgets.Contains(strWidget))
			{
				m_listMyWidget[strParentWidget].loadWidgets.Add(strWidget);
			}

			// Subscribes this manager to the widget's panel events, so OnPanelOpen, OnPanelClose
			// and OnPanelDel run for the widget's children.
			Widget.AddPanelEvent(this);
			return true;
		}

		/// <summary>
		/// Starts loading the one registered widget and returns true at once, not when loading
		/// ends. cbActive runs from the load callback, and cbStep is never called.
		/// </summary>
		public bool LoadWidget(string strWidget, CbWidgetActive cbActive, CbWidgetStep cbStep)
		{
			if (false == m_listMyWidget.ContainsKey(strWidget))
			{
				return false;
			}
            List<NxWidget> widgetList = new List<NxWidget>();
			WigetInfo widgetInfo = m_listMyWidget[strWidget];

			widgetList.Add(widgetInfo.widget);

			int intActiveCount = widgetList.Count;
			int intActiveStep = 0;
			for (int i = 0; i < widgetList.Count; i++)
			{
				widgetList[i].Load((obj) =>
				{
					intActiveStep++;
					// The list holds a single widget, so intActiveCount is 1 and the first load
					// callback invokes cbActive.
					if (intActiveCount == intActiveStep && cbActive != null)
					{
						cbActive();
					}
					return;
				},
				(obj, intTotalStep, intStep) =>
				{
					return;
				}
				);
			}
			return true;
		}

		/// <summary>
		/// With bOnlyBackOpen, a registered widget whose state isn't Open yields null, the same as
		/// an unknown name.
		/// </summary>
		public NxWidget GetWidget(string strWidget, bool bOnlyBackOpen = false)
		{
			if (m_listMyWidget.ContainsKey(strWidget))
			{
				NxWidget obj = m_listMyWidget[strWidget].widget;
				if (bOnlyBackOpen)
				{
					return WidgetState.Open != obj.state ? null : obj;
				}
				return obj;
			}

			return null;
		}

		[NoToLua]
		public T GetWidget<T>(string strWidget, bool bOnlyBackOpen = false) where T : NxWidget
		{
			if (m_listMyWidget.ContainsKey(strWidget))
			{
				NxWidget obj = m_listMyWidget[strWidget].widget;
				if (bOnlyBackOpen)
				{
					// The cast to T throws InvalidCastException when the registered widget is of
					// another type.
					return WidgetState.Open != obj.state ? null : (T)obj;
				}
				return (T)obj;
			}
			return null;
		}
		
		/// <summary>
		/// Linear search over the registry. It returns string.Empty for an unregistered widget, so
		/// the NxWidget overloads below act on that name instead.
		/// </summary>
		[NoToLua]
		public string GetWidgetName(NxWidget widget)
		{
			foreach (var item in m_listMyWidget)
			{
				if (widget == item.Value.widget)
				{
					return item.Key;
				}
			}
			return string.Empty;
		}

		public WigetInfo GetWidgetInfo(string strWidget)
		{
			if (m_listMyWidget.ContainsKey(strWidget))
			{
				return m_listMyWidget[strWidget];
			}

			return null;
		}

		public bool OpenWidget(string strWidget)
		{
			// Acts only if the widget isn't already flagged open, so a second call returns false.
			// If OnUpdateWiget returns false because the parent is missing, bOpen stays true.
			if (m_listMyWidget.ContainsKey(strWidget) && false == m_listMyWidget[strWidget].bOpen)
			{
				WigetInfo widgetInfo = m_listMyWidget[strWidget];
				widgetInfo.bOpen = true;
				return OnUpdateWiget(strWidget, widgetInfo);
			}
			return false;
		}

		public bool OpenWidget(NxWidget widget)
		{
			return OpenWidget(GetWidgetName(widget));
		}

		public bool CloseWidget(string strWidget)
		{
			if (m_listMyWidget.ContainsKey(strWidget))
			{
				// Lazy widgets skip the close sound and scene-shot handling and are destroyed
				// outright.
				if (m_listMyWidget[strWidget].bLazy)
				{
					DestroyWidget(strWidget);
				}
				else
				{
				    if (m_listMyWidget[strWidget].bSoundEffect && !QualitySetting.Instance.bHideSoundEffect)
					{
						SoundManager.Instance.PlaySound("effect/sound_system_closed", true, false);
                    }

					if (m_listMyWidget[strWidget].bSceneShot)
					{
						Instance.CloseWidget(NxUIWidgetNameDef.SceneShotView);
					}

					// The flag is cleared before Close, so panel-open events from here on won't
					// reopen this widget.
					m_listMyWidget[strWidget].bOpen = false;
					m_listMyWidget[strWidget].widget.Close();
					m_listMyWidget[strWidget].widget.DetachPanel();
				}

				// Returns true for any registered name, even one that was already closed.
				return true;
			}

			return false;
		}

		public bool CloseWidget(NxWidget widget)
		{
			return CloseWidget(GetWidgetName(widget));
		}

		public bool DestroyWidget(string strWidget)
		{
			if (m_listMyWidget.ContainsKey(strWidget))
			{
				// Destroys the widget object but keeps its registry entry and parent links.
				m_listMyWidget[strWidget].bOpen = false;
                m_listMyWidget[strWidget].widget.DetachPanel();
				m_listMyWidget[strWidget].widget.Destroy();
				return true;
			}
			return false;
		}

		[NoToLua]
		public bool DestroyAllWidget()
		{
			foreach (var item in m_listMyWidget)
			{
				string strName = item.Key;
				WigetInfo info = item.Value;
				// Skips the two root entries and the direct children of Root_liveAllway. Every
				// other registered widget is destroyed, but its entry stays.
				if (strName.Equals("Root_liveAllway") || strName.Equals("NxUIRoot") || info.parentWidget.Equals("Root_liveAllway") )
				{
					continue;
				}
				info.bOpen = false;
				info.widget.DetachPanel();
				info.widget.Destroy();
			}
			
			return true;
		}
		public bool DestroyWidget(NxWidget widget)
		{
			return DestroyWidget(GetWidgetName(widget));
		}

		[NoToLua]
		public void OnPanelOpen(NxWidget widget, string strPanel)
		{
			// Only children of this widget that sit in this panel and are still flagged open are
			// shown.
			string strParentName = GetWidgetName(widget);
			
			if (!string.IsNullOrEmpty(strParentName))
			{
				foreach (var item in m_listMyWidget)
				{
					if (strParentName == item.Value.parentWidget && strPanel == item.Value.parentPanel && item.Value.bOpen)
					{
						OnUpdateWiget( item.Key, item.Value );
					}
				}
			}
		}
        
		[NoToLua]
		public void OnPanelClose(NxWidget widget, string strPanel)
		{
			string strParentName = GetWidgetName(widget);

			if (!string.IsNullOrEmpty(strParentName))
			{
				foreach (var item in m_listMyWidget)
				{
					if (strParentName == item.Value.parentWidget && strPanel == item.Value.parentPanel)
					{
						// bOpen is left as it was, so these children open again the next time the
						// panel opens.
						m_listMyWidget[item.Key].widget.Close();
						m_listMyWidget[item.Key].widget.DetachPanel();
					}
				}
			}
		}

		[NoToLua]
		public void OnPanelDel(NxWidget widget, string strPanel)
		{
			string strParentName = GetWidgetName(widget);

			if (!string.IsNullOrEmpty(strParentName))
			{
				foreach (var item in m_listMyWidget)
				{
					if (strParentName == item.Value.parentWidget && strPanel == item.Value.parentPanel)
					{
						// Entries remain registered, and OnUpdateWiget loads a destroyed widget
						// again if it is reopened.
						DestroyWidget(item.Key);
					}
				}
			}
		}

		/// <summary>
		/// Removes this entry and, recursively, every child in its loadWidgets. The widgets
		/// themselves are neither closed nor destroyed.
		/// </summary>
		public void DelWidgetInfo(string strWidget)
		{
			if (m_listMyWidget.ContainsKey(strWidget))
			{
				WigetInfo pInfo = m_listMyWidget[strWidget];
				if (m_listMyWidget.ContainsKey(pInfo.parentWidget))
				{
					// Unlinking from the parent first matters for the recursion below, where each
					// child removes itself from this entry's loadWidgets.
					m_listMyWidget[pInfo.parentWidget].loadWidgets.Remove(strWidget);
				}
				int intLoadWidgetsNumber = 0;
				int intIndex = 0;
				while (intIndex < pInfo.loadWidgets.Count)
				{
					intLoadWidgetsNumber = pInfo.loadWidgets.Count;
					DelWidgetInfo(pInfo.loadWidgets[intIndex]);
					// A deleted child removes itself from this list, so the count drops by one and
					// the index stays put. For [A, B]: delete A gives [B], 2→1, index += 0; delete
					// B gives [], so the loop ends. A child with no entry leaves the count
					// unchanged, and the index moves on by one.
					intIndex += 1 + pInfo.loadWidgets.Count - intLoadWidgetsNumber;
				}

				pInfo.loadWidgets.Clear();
				m_listMyWidget.Remove(strWidget);
			}
		}

		/// <summary>
		/// Returns false only when a named parent or its panel can't be found. It returns true when
		/// the widget is shown, is loading, or waits on a closed parent panel.
		/// </summary>
		bool OnUpdateWiget( string strWidget, WigetInfo widgetInfo )
		{
			bool bCanOpen = false;
			NxWidget parentWidget = null;
			NxPanel parentPanel = null;

			if( !string.IsNullOrEmpty( widgetInfo.parentWidget ) )
			{
				parentWidget = GetWidget( widgetInfo.parentWidget );
				// Fails if the parent name is set but is no longer registered.
				if( null == parentWidget )
				{
					return false;
				}
				parentPanel = parentWidget.GetPanel( widgetInfo.parentPanel );
				if( null == parentPanel )
				{
					return false;
				}
				// While the parent panel is closed nothing is shown, and OnPanelOpen shows the
				// widget later because bOpen stays true.
				if( parentPanel.isOpen )
				{
					bCanOpen = true;
				}
			}
			else
			{
				bCanOpen = true;
			}

			if ( bCanOpen )
			{
				// Closes every other open monopolizing widget with the same parentPanel name. The
				// match doesn't consider which parent widget holds that panel.
				if( widgetInfo.bMonopolize )
				{
					foreach ( var item in m_listMyWidget )
					{
						string widgetName = item.Key;
						if ( strWidget != widgetName &&
						    item.Value.bMonopolize &&
						    item.Value.bOpen &&
						    widgetInfo.parentPanel == item.Value.parentPanel )
						{
							CloseWidget( widgetName );
						}
					}
				}
				if (widgetInfo.widget.isReady )
				{
                    // Detaching first removes the widget from any earlier panel before it is
                    // attached to the current parent panel. A top-level widget ends up detached.
                    widgetInfo.widget.DetachPanel();
					if( null != parentPanel )
					{
						widgetInfo.widget.AttachPanel( parentPanel );
					}
					widgetInfo.widget.Open();
					if( widgetInfo.bSoundEffect && !QualitySetting.Instance.bHideSoundEffect)
					{
						SoundManager.Instance.PlaySound("effect/sound_system_open", true, false);
					}
					widgetInfo = null;
				}
				else
				{
					// Loads the widget first and shows it in the load callback only if bOpen is
					// still true, meaning no CloseWidget came while it loaded.
					LoadWidget(strWidget, () =>
					{
						if (widgetInfo.bOpen)
						{
							widgetInfo.widget.DetachPanel();
							if (null != parentPanel)
							{
								widgetInfo.widget.AttachPanel(parentPanel);
							}
							widgetInfo.widget.Open();
							if (widgetInfo.bSoundEffect && !QualitySetting.Instance.bHideSoundEffect)
							{
								SoundManager.Instance.PlaySound("effect/sound_system_open", true, false);
							}
						}
						widgetInfo = null;
					}, null);
				}
			}
			return true;
		}
	}
}
