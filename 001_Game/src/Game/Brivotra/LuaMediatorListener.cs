/*
 * Lets Lua register one callback per PureMVC notification name through a single shared Observer.
 * RegisterObserver adds that Observer to the View for each new name and records the callback. The
 * View then calls HandleNotification, which looks up the callback by the notification's name and
 * passes on its name, body and type. RemoveObserver drops both the View registration and the
 * recorded callback.
 */
using System;
using System.Collections.Generic;

using PureMVC.Interfaces;
using PureMVC.Patterns;
using PureMVC.Core;

namespace Game.Brivotra
{
    //Lua委托方式
    public class LuaMediatorListener
    {
        /// <summary>
        /// Created lazily on first access to Instance, without any locking.
        /// </summary>
        private static LuaMediatorListener m_instance;
        public static LuaMediatorListener Instance
        {
            get { return m_instance ?? (m_instance = new LuaMediatorListener()); }
        }
        private Observer m_observer;
        /// <summary>
        /// Maps each notification name to its single Lua callback.
        /// </summary>
        Dictionary<string, OnNotifyObserver> m_listObserver = new Dictionary<string, OnNotifyObserver>();
        private Observer observer
        {
            // The Observer invokes the method named "HandleNotification" on this instance.
            // Renaming that method without changing this string would break delivery.
            get { return m_observer ?? (m_observer = new Observer("HandleNotification", this)); }
        }

        /// <summary>
        /// 注册Observer
        /// </summary>
        /// <param name="notificationName"></param>
        public void RegisterObserver(string notificationName,OnNotifyObserver oncall)
        {
            // A repeated name is ignored, so the first callback stays and the new one is dropped.
            if(!m_listObserver.ContainsKey(notificationName))
            {
                View.Instance.RegisterObserver(notificationName, observer);
                m_listObserver.Add(notificationName,oncall);
            }
        }

        /// <summary>
        /// 移除Observer
        /// </summary>
        /// <param name="notificationName"></param>
        public void RemoveObserver(string notificationName,OnNotifyObserver oncall)
        {
            // Passes this listener as the notify context, the same object given to the shared
            // Observer, so the View can find that observer for the name.
            View.Instance.RemoveObserver(notificationName, this);
            m_listObserver.Remove(notificationName);
        }

        /// <summary>
        /// HandleNotification
        /// </summary>
        /// <param name="notify"></param>
        public void HandleNotification(Notification notify)
        {
            // A notification whose name has no recorded callback is ignored.
            if(m_listObserver.ContainsKey(notify.Name))
            {
                m_listObserver[notify.Name](notify.Name,notify.Body,notify.Type);
            }
        }
    }
}
