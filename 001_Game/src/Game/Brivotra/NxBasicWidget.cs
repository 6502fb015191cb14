/*
 * Extends the base widget with per-frame callbacks, click-area triggers and PureMVC notification
 * handling, all tied to the open/close lifecycle. Once loading finishes, OnActive hooks OnProcess
 * and OnRender to a NxWidgetUpdateListener on gv, but only for the ones a subclass overrides. Open
 * registers notification observers and restores click triggers, Close removes both, and Destroy
 * drops them together with the local trigger records. Triggers are kept in m_listTrigger so they
 * can be pulled from NxWidgetTriggerManager and added back without the caller creating them again.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using PureMVC.Core;

namespace Game.Brivotra
{
    public class NxBasicWidget : NxWidget
    {
        /// <summary>
        /// Blank-area click handler, kept here so Hide/Revert can unregister it from the trigger
        /// manager and register it again.
        /// </summary>
        private UITriggerHandler m_onClickHandler = null;
        /// <summary>
        /// Area triggers added through this widget; the list survives close/open so
        /// RevertClickTrigger can add them back to the manager.
        /// </summary>
        private List<TriggerData> m_listTrigger = new List<TriggerData>();
        /// <summary>
        /// True while the triggers are registered with the manager. It starts true because newly
        /// added triggers are live at once, and it keeps Hide and Revert from removing or adding
        /// them twice.
        /// </summary>
        private bool m_isAddTrigger = true;

        #region 加载以及消耗
        protected override void OnActive()
        {
            // A listener is registered only when the OnProcess found on the runtime type differs
            // from its base definition, which is how an override in a subclass is detected; the
            // same test is applied to OnRender below.
            MethodInfo mtdOnProcess = this.GetType().GetMethod("OnProcess");
            MethodInfo mtdBaseOnProcess = mtdOnProcess.GetBaseDefinition();
            bool bSkipResigestProcess = (mtdOnProcess == mtdBaseOnProcess);
            if (!bSkipResigestProcess)
            {
                ResigestProcess(gv);
            }

            MethodInfo mtdOnRender = this.GetType().GetMethod("OnRender");
            MethodInfo mtdBaseOnRender = mtdOnRender.GetBaseDefinition();
            bool bSkipResigestRender = (mtdOnRender == mtdBaseOnRender);
            if (!bSkipResigestRender)
            {
                ResigestRender(gv);
            }

            base.OnActive();
        }

        /// <summary>
        /// Observers and triggers are removed before base.Destroy sets the Destory state and clears
        /// the state callbacks.
        /// </summary>
        public override void Destroy()
        {
            RemoveObserver();
            DestroyTrigger();
            base.Destroy();
        }

        /// <summary>
        /// Acts only from Close, so a widget that is still loading or already open is left alone.
        /// The state setter notifies listeners first, observers are registered before OnOpen runs
        /// so notifications sent from OnOpen already reach HandleNotification, then panels open and
        /// triggers come back.
        /// </summary>
        public override void Open()
        {
            if (m_state == WidgetState.Close)
            {
                if (bScreenShot)
                {
                    NxLayout.Instance.OpenWidget(NxUIWidgetNameDef.SceneShotView);
                }
                state = WidgetState.Open;

                ResigestObserver();

                OnOpen();
                OpenPanels();
                RevertClickTrigger();
            }
        }

        /// <summary>
        /// Mirrors Open: observers go first, and panels close before OnClose, so a subclass that
        /// hides gv in OnClose does it after its child panels are closed.
        /// </summary>
        public override void Close()
        {
            if (m_state == WidgetState.Open)
            {
                if (bScreenShot)
                {
                    NxLayout.Instance.CloseWidget(NxUIWidgetNameDef.SceneShotView);
                }
                state = WidgetState.Close;

                RemoveObserver();

                ClosePanels();
                OnClose();
                HideClickTrigger();
            }
        }
        #endregion //加载以及消耗
//----------------------------------------
        #region 位置csharp

        public virtual void SetPosition(float x, float y)
        {
            // Ignored before loading finishes or after destruction, because isReady is true only
            // in Close or Open.
            if (!isReady) return;
            OnSetPosition(x, y, null);
        }

        public virtual void SetPosition(float x, float y, GameObject parentObj)
        {
            if (!isReady) return;
            OnSetPosition(x, y, parentObj);
        }

        public virtual void SetRotation(Quaternion q)
        {
            if (!isReady) return;
            OnSetRotation(q);
        }

        /// <summary>
        /// Empty by default, so SetPosition has no effect unless a subclass overrides this.
        /// </summary>
        protected virtual void OnSetPosition(float x, float y, GameObject parentObj)
        {
        }

        protected virtual void OnSetRotation(Quaternion q)
        {
            NxUICommonTools.SetRotation(gv, q);
        }

        #endregion

//----------------------------------------
        #region timer
        protected void ResigestProcess(GameObject obj)
        {
            // Assigns rather than adds, so calling this again replaces the earlier onFixedUpdate
            // handler.
            if (null != obj)
            {
                NxWidgetUpdateListener.Get(obj).onFixedUpdate = OnProcess;
            }
        }

        protected void ResigestRender(GameObject obj)
        {
            if (null != obj)
            {
                NxWidgetUpdateListener.Get(obj).onUpdate = OnRender;
            }
        }

        public void EnableProcess(bool value)
        {
            EnableProcess(gv, value);
        }

        protected void EnableProcess(GameObject obj, bool value)
        {
            // An existing listener is just enabled or disabled. With no listener and value true,
            // the same override test as OnActive decides whether to create one. With value false
            // and no listener, nothing happens.
            if ((null != obj) && (null != obj.GetComponent<NxWidgetUpdateListener>()))
            {
                obj.GetComponent<NxWidgetUpdateListener>().enabled = value;
            }
            else if (null != obj)
            {
                if (value)
                {
                    if (null == obj.GetComponent<NxWidgetUpdateListener>())
                    {
                        MethodInfo mtdOnProcess = this.GetType().GetMethod("OnProcess");
                        MethodInfo mtdBaseOnProcess = mtdOnProcess.GetBaseDefinition();
                        bool bSkipResigestProcess = (mtdOnProcess == mtdBaseOnProcess);
                        if (!bSkipResigestProcess)
                        {
                            ResigestProcess(gv);
                        }
                    
                        MethodInfo mtdOnRender = this.GetType().GetMethod("OnRender");
                        MethodInfo mtdBaseOnRender = mtdOnRender.GetBaseDefinition();
                        bool bSkipResigestRender = (mtdOnRender == mtdBaseOnRender);
                        if (!bSkipResigestRender)
                        {
                            ResigestRender(gv);
                        }
                    }
                    
                }
            }
        }
        public virtual void OnProcess(float curTime, float tick)
        {
        }

        public virtual void OnRender(float curTime, float tick)
        {
        }
        #endregion //timer
//--------------------------------------------------
        #region 点击trigger

        /// <summary>
        /// 当在UI位置空白处点击后的回调
        /// </summary>
        public UITriggerHandler onClickHandler
        {
            // Removes any previous handler from the manager before adding the new one; assigning
            // null only unregisters the old one.
            set
            {
                if (m_onClickHandler != null)
                    NxWidgetTriggerManager.Instance.RemoveTrigger(m_onClickHandler);
                if (value != null)
                    NxWidgetTriggerManager.Instance.AddTrigger(value);
                m_onClickHandler = value;
            }
        }

        /// <summary>
        /// 添加点击的回调 以UI的大小为点击区
        /// </summary>
        public void AddClickTrigger(UIWidget widget, UITriggerHandler call, bool isBubble = false)
        {
            TriggerData data = NxWidgetTriggerManager.Instance.AddArearTrigger(widget, call, isBubble);
            // Contains keeps the local list free of duplicates if the same data comes back twice.
            if (!m_listTrigger.Contains(data))
                m_listTrigger.Add(data);
        }

        /// <summary>
        /// 添加区域点击 以坐标为基础
        /// </summary>
        public void AddAreaTrigger(GameObject target, Vector2 size, UIWidget.Pivot pivot, UITriggerHandler callback, bool isBubble = false,
          int depth = 0)
        {
            TriggerData data = NxWidgetTriggerManager.Instance.AddArearTrigger(target, size, pivot,
                callback, isBubble, depth);
            if (!m_listTrigger.Contains(data))
                m_listTrigger.Add(data);
        }

        /// <summary>
        /// 移除点击区域回调
        /// </summary>
        public void RemoveClickTrigger(UIWidget widget)
        {
            // Removes from the manager first, then drops the returned data locally; if the list
            // does not hold it, List.Remove changes nothing.
            TriggerData data = NxWidgetTriggerManager.Instance.RemoveArearTrigger(widget);
            m_listTrigger.Remove(data);
        }

        public void RemoveClickTrigger(GameObject target)
        {
            TriggerData data = NxWidgetTriggerManager.Instance.RemoveArearTrigger(target);
            m_listTrigger.Remove(data);
        }

        /// <summary>
        /// 恢复点击响应
        /// </summary>
        protected void RevertClickTrigger()
        {
            // The early return stops triggers from being added twice when they are already live,
            // for example on the first Open after load, when m_isAddTrigger is still true.
            if (m_isAddTrigger) return;
            m_isAddTrigger = true;
            for (int i = 0; i < m_listTrigger.Count; i++)
            {
                NxWidgetTriggerManager.Instance.AddArearTrigger(m_listTrigger[i]);
            }
            if (m_onClickHandler != null)
                NxWidgetTriggerManager.Instance.AddTrigger(m_onClickHandler);
        }

        /// <summary>
        /// 隐藏点击响应
        /// </summary>
        protected void HideClickTrigger()
        {
            if (!m_isAddTrigger) return;
            m_isAddTrigger = false;
            for (int i = 0; i < m_listTrigger.Count; i++)
            {
                NxWidgetTriggerManager.Instance.RemoveArearTrigger(m_listTrigger[i]);
            }
            if (m_onClickHandler != null)
                NxWidgetTriggerManager.Instance.RemoveTrigger(m_onClickHandler);
        }

        /// <summary>
        /// Hides first so the manager forgets every trigger, then clears the local records so a
        /// later Revert has nothing to add back.
        /// </summary>
        private void DestroyTrigger()
        {
            HideClickTrigger();
            m_listTrigger.Clear();
            m_onClickHandler = null;
        }
        #endregion
//-----------------------------------------------------------
        #region 代理
        /// <summary>
        /// 取缓存的代理
        /// </summary>
        /// <typeparam name="T">proxy类型</typeparam>
        /// <param name="proxyName">proxy名字</param>
        public T RetrieveProxy<T>(string proxyName) where T : IProxy
        {
            // Direct cast, so a proxy registered under this name with an unrelated type throws
            // InvalidCastException.
            return (T)Facade.Instance.RetrieveProxy(proxyName);
        }

        /// <summary>
        /// 取缓存的代理
        /// </summary>
        /// <typeparam name="T">mediator类型</typeparam>
        /// <param name="proxyName">mediator名字</param>
        public T RetrieveMediator<T>(string proxyName) where T : IMediator
        {
            return (T)Facade.Instance.RetrieveMediator(proxyName);
        }

        /// <summary>
        /// 发送通知
        /// </summary>
        public void SendNotification(string name, object body, string type)
        {
            ((INotifier)Facade.Instance).SendNotification(name, body, type);
        }

        /// <summary>
        /// 添加感兴趣的通知
        /// </summary>
        protected virtual IList<string> ListNotificationInterests()
        {
            // The default empty list means no observers are registered or removed.
            return new List<string>();
        }

        /// <summary>
        /// 处理感兴趣的通知
        /// </summary>
        public virtual void HandleNotification(INotification notification)
        {
        }

        /// <summary>
        /// 注册观察者
        /// </summary>
        private void ResigestObserver()
        {
            IList<string> nots = ListNotificationInterests();
            // One Observer is shared by every interest and invokes HandleNotification on this
            // widget by method name.
            Observer observer = new Observer("HandleNotification", this);
            for (int i = 0; i < nots.Count; i++)
            {
                View.Instance.RegisterObserver(nots[i], observer);
            }
        }

        /// <summary>
        /// 移除观察者
        /// </summary>
        private void RemoveObserver()
        {
            // Removal is keyed by this widget as the context. It depends on
            // ListNotificationInterests returning the same names it returned when the observers
            // were registered.
            IList<string> nots = ListNotificationInterests();
            for (int i = 0; i < nots.Count; i++)
            {
                View.Instance.RemoveObserver(nots[i], this);
            }
        }
        #endregion 代理
    }

}
