/*
 * Core widget lifecycle. Load moves the state from Null or Destory to Loading and calls OnLoad,
 * which builds gv and panels and must then call Step; when intStep reaches m_stepCount the widget
 * becomes Close, OnActive runs and the loaded callbacks fire. Open and Close then switch between
 * those two states and open or close every named panel. Destroy reports each panel as deleted,
 * runs OnDestroy and clears the callbacks. Every state change goes through the state setter, so
 * registered listeners see each transition.
 */
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;

namespace Game.Brivotra
{
    public class NxWidget : INxWidget
    {
        public delegate void OnWidgetStateChange(NxWidget widget, WidgetState from, WidgetState to);
        /// <summary>
        /// Load-complete callbacks waiting for the widget to become ready; cleared on Destroy.
        /// </summary>
        private List<CbOnActive> m_onActiveAction = new List<CbOnActive>();
        private List<OnWidgetStateChange> m_onWidgetState = new List<OnWidgetStateChange>();

        /// <summary>
        /// Panels by name; AddPanel refuses a name that is already present.
        /// </summary>
        private Dictionary<string, NxPanel> m_listPanel = new Dictionary<string, NxPanel>();
        private List<IPanelEvent> m_listPanelEvent = new List<IPanelEvent>();

        public bool bScreenShot = false;
        private NxPanel m_parent = null;
        /// <summary>
        /// Current and total load steps. With the default total of 0, Step(0) completes loading at
        /// once.
        /// </summary>
        protected int m_intStep = 0;
        protected int m_stepCount = 0;

        protected GameObject gv = null;
        protected GameObject m_rootObj = null;
        protected CbOnStep m_onStepAction = null;
        protected WidgetState m_state = WidgetState.Null;

        public int nextPanelDepth
        {
            get { return NxComUIPanel.nextUnusedDepth; }
        }

        public int intCurrentDepth
        {
            get { return NxComUIPanel.intCurrentDepth; }
        }

        public WidgetState state
        {
            // Listeners are called with the old and new state on every assignment, even when the
            // value does not change.
            set
            {
                WidgetState from = m_state;
                m_state = value;
                for (int i = 0; i < m_onWidgetState.Count; i++)
                {
                    m_onWidgetState[i](this, from, value);
                }
            }
            get { return m_state; }
        }

        public bool isReady
        {
            // Ready means loaded and not destroyed: only Close and Open count, while Null, Loading
            // and Destory do not.
            get
            {
                if (m_state == WidgetState.Close || m_state == WidgetState.Open)
                    return true;

                return false;
            }
        }

        public bool isOpen
        {
            get
            {
                if (m_state == WidgetState.Open)
                    return true;
                return false;
            }
        }

        /// <summary>
        /// 绑定的UI
        /// </summary>
        public virtual GameObject go
        {
            set { gv = value; }
            get { return gv; }
        }

        public virtual GameObject rootObj
        {
            set { m_rootObj = value; }
            // Lazy default parent. When unset, it looks up the Root_normal widget and caches its
            // go. If that widget is not found, the result stays null and the lookup is tried again
            // on the next get.
            get
            {
                if (null == m_rootObj)
                {
                    var upperWidget = NxLayout.Instance.GetWidget<NxUINormalWidget>(NxUINodeNameDef.Root_normal, false);
                    if (upperWidget != null)
                    {
                        m_rootObj = upperWidget.go;
                    }
                }

                return m_rootObj;
            }
        }

        #region Virtual
        // 继承子类需要重载
        /// <summary>
        /// 加载完成后的处理
        /// </summary>
        protected virtual void OnLoad() { }
        protected virtual void OnActive() { }
        protected virtual void OnDestroy() { }
        protected virtual void OnOpen() { }
        protected virtual void OnClose() { }
        protected virtual void OnUpdate() { }

        /// <summary>
        /// Allows only Close to Open. The state setter fires before OnOpen, and panels open last.
        /// </summary>
        public virtual void Open()
        {
            if (m_state == WidgetState.Close)
            {
                if (bScreenShot)
                {
                    NxLayout.Instance.OpenWidget(NxUIWidgetNameDef.SceneShotView);
                }
                state = WidgetState.Open;
                OnOpen();
                OpenPanels();
            }
        }

        /// <summary>
        /// Reverses Open, but OnClose runs after the panels are closed.
        /// </summary>
        public virtual void Close()
        {
            if (m_state == WidgetState.Open)
            {
                if (bScreenShot)
                {
                    NxLayout.Instance.CloseWidget(NxUIWidgetNameDef.SceneShotView);
                }
                state = WidgetState.Close;
                ClosePanels();
                OnClose();
            }
        }

        /// <summary>
        /// Each panel name is reported as deleted to every panel listener before the dictionary is
        /// cleared. OnDestroy runs only if loading had finished, so a widget destroyed while
        /// Loading skips it. Listeners are cleared after the Destory state is broadcast, so they
        /// still see that change.
        /// </summary>
        public virtual void Destroy()
        {
            foreach (var i in m_listPanel)
            {
                for (int j = 0; j < m_listPanelEvent.Count; j++)
                {
                    m_listPanelEvent[j].OnPanelDel(this, i.Key);
                }
            }

            m_listPanel.Clear();
            if (m_state == WidgetState.Open || m_state == WidgetState.Close)
            {
                OnDestroy();
            }
            state = WidgetState.Destory;

            m_onWidgetState.Clear();
            m_listPanelEvent.Clear();
            m_onActiveAction.Clear();
        }

        /// <summary>
        /// The step callback is replaced on every call, and the loaded callback fires at once if
        /// the widget is already ready. OnLoad runs only from Null or Destory, so calling Load on a
        /// live widget does not rebuild it, while a destroyed widget can be loaded again.
        /// </summary>
        public virtual void Load(CbOnActive cbOnActive, CbOnStep cbOnStep = null)
        {
            m_onStepAction = cbOnStep;
            RegisterLoadedEvent(cbOnActive);
            if (m_state == WidgetState.Null || m_state == WidgetState.Destory)
            {
                state = WidgetState.Loading;
                OnLoad();
            }
        }

        public virtual void Update()
        {
            OnUpdate();
        }

        [NoToLuaAttribute]
        public void AddPanelEvent(IPanelEvent pEvent)
        {
            if (!m_listPanelEvent.Contains(pEvent))
            {
                m_listPanelEvent.Add(pEvent);
            }
        }

        [NoToLuaAttribute]
        public void RemovePanelEvent(IPanelEvent pEvent)
        {
            if (m_listPanelEvent.Contains(pEvent))
            {
                m_listPanelEvent.Remove(pEvent);
            }
        }

        /// <summary>
        /// 添加一个Panel
        /// </summary>
        /// <param name="strName">Panel的名字</param>
        /// <param name="panel">Panel对象</param>
        /// <returns>true : 添加成功; false : Name重复</returns>
        public virtual bool AddPanel(string strName, NxPanel panel)
        {
			// Returns false without replacing the panel when the name already exists.
			if(false == m_listPanel.ContainsKey(strName))
			{
				m_listPanel.Add(strName, panel);
				return true;
			}
	
            return false;
        }

        /// <summary>
        /// 删除当前的Widget上一个panel
        /// </summary>
        /// <param name="strName">Panel的名字</param>
        public virtual void DelPanel(string strName)
        {
            // Listeners are told only when a panel was actually removed.
            if (m_listPanel.ContainsKey(strName))
            {
                m_listPanel.Remove(strName);
                for (int i = 0; i < m_listPanelEvent.Count; i++)
                {
                    m_listPanelEvent[i].OnPanelDel(this, strName);
                }
            }
        }

        /// <summary>
        /// 获得Widget上的panel
        /// </summary>
        public virtual NxPanel GetPanel(string strName)
        {
            if (m_listPanel.ContainsKey(strName))
            {
                return m_listPanel[strName];
            }

            return null;
        }

        public virtual bool OpenPanel(string strName)
        {
            // Opens a known panel only if it is not already open, and only then notifies
            // listeners. Returns true in every case, including unknown names.
            if (m_listPanel.ContainsKey(strName) && !m_listPanel[strName].isOpen)
            {
                m_listPanel[strName].Open();
                for (int j = 0; j < m_listPanelEvent.Count; j++)
                {
                    m_listPanelEvent[j].OnPanelOpen(this, strName);
                }
            }

            return true;
        }

        public virtual void ClosePanel(string strName)
        {
            if (m_listPanel.ContainsKey(strName) && m_listPanel[strName].isOpen)
            {
                m_listPanel[strName].Close();
                for (int i = 0; i < m_listPanelEvent.Count; i++)
                {
                    m_listPanelEvent[i].OnPanelClose(this, strName);
                }
            }
        }

        /// <summary>
        /// 连接一个Panel
        /// </summary>
        /// <param name="panel">父Panel</param>
        /// <returns>true : 连接成功; false : 连接失败</returns>
        [NoToLuaAttribute]
        public virtual bool AttachPanel(NxPanel panel)
        {
            // The parent is recorded only if the panel accepts the widget.
            if (panel.AttachWidget(this))
            {
                m_parent = panel;
                return true;
            }

            return false;
        }

        /// <summary>
        /// 分离一个Panel
        /// </summary>
        [NoToLuaAttribute]
        public virtual void DetachPanel()
        {
            if (m_parent != null)
            {
                m_parent.DetachWidget(this);
                m_parent = null;
            }
        }


        protected virtual void OpenPanels()
        {
            // No panel's Open may add or remove panels on this widget, because changing the
            // dictionary during this foreach throws InvalidOperationException.
            foreach (KeyValuePair<string, NxPanel> panel in m_listPanel)
            {
                OpenPanel(panel.Key);
            }
        }

        protected void ClosePanels()
        {
            foreach (KeyValuePair<string, NxPanel> panel in m_listPanel)
            {
                ClosePanel(panel.Key);
            }
        }
        #endregion

        #region property
        public NxPanel parent
        {
            get { return m_parent; }
            set { m_parent = value; }
        }

        /// <summary>
        /// Resets progress through the intStep setter, so a step count of 0 or less completes
        /// loading at once.
        /// </summary>
        public void SetStepCount(int stepCount)
        {
            m_stepCount = stepCount;
            intStep = 0;
        }

        /// <summary>
        /// Adds to the current step. Example: with m_stepCount 3, three calls to Step(1) reach 3
        /// and complete loading.
        /// </summary>
        public void Step(int intPluseStep)
        {
            intStep += intPluseStep;
        }

        protected virtual void OnStep(int intStep)
        {
            if (null != m_onStepAction)
            {
                m_onStepAction(this, m_stepCount, intStep);
            }
        }

        protected virtual int intStep
        {
            get { return m_intStep; }

            // Once the value reaches or passes m_stepCount it is clamped, so 5 with a count of 3
            // becomes 3. The state is then set to Close directly instead of through Close(), so no
            // close side effects run, before OnActive and the loaded callbacks. OnStep reports the
            // clamped value. Any later set at or past the count runs this completion again.
            set
            {
                m_intStep = value;
                if (m_stepCount <= m_intStep)
                {
                    m_intStep = m_stepCount;
                    state = WidgetState.Close;//直接调close 屏蔽close调用
                    OnActive();

                    for (int i = 0; i < m_onActiveAction.Count; ++i)
                    {
                        CbOnActive call = m_onActiveAction[i];
                        call(this);
                    }
                }
                OnStep(m_intStep);
            }
        }
        #endregion

        #region 取消通知形式
        /// <summary>
        /// 加载完成回调
        /// </summary>
        /// <param name="call">回调</param>
        [NoToLuaAttribute]
        public void RegisterLoadedEvent(CbOnActive call)
        {
            // A null call is ignored; a widget that is already ready runs the call at once instead
            // of queuing it.
            if (null != call)
            {
                if (isReady)
                {
                    call(this);
                    return;
                }
                m_onActiveAction.Add(call);
            }
        }

        /// <summary>
        /// 移除加载完成回调
        /// </summary>
        /// <param name="call">回调</param>
        [NoToLuaAttribute]
        public void RemoveLoadedEvent(CbOnActive call)
        {
            m_onActiveAction.Remove(call);
        }

        /// <summary>
        /// 注册加载进度回调
        /// </summary>
        /// <param name="call">回调</param>
        [NoToLuaAttribute]
        public void RegisterLoadStepEvent(CbOnStep call)
        {
        }

        /// <summary>
        /// 取消注册加载进度回调
        /// </summary>
        /// <param name="call">回调</param>
        [NoToLuaAttribute]
        public void RemoveLoadStepEvent(CbOnStep call)
        {
        }
        #endregion

        public void RegisterViewStateEvent(OnWidgetStateChange call)
        {
            // Null and duplicate handlers are ignored, so each handler is called once per state
            // change.
            if (null == call)
                return;
            if (m_onWidgetState.Contains(call))
                return;
            m_onWidgetState.Add(call);
        }

        public void RemoveViewStateEvent(OnWidgetStateChange call)
        {
            if (null == call)
                return;
            if (!m_onWidgetState.Contains(call))
                return;
            m_onWidgetState.Remove(call);
        }
    }
}
