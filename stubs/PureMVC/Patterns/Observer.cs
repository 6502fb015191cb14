// PureMVC stand-in: replaces PureMVC's Observer for this project.
using System;
using System.Reflection;
using PureMVC.Interfaces;

namespace PureMVC.Patterns
{
    public class Observer
    {
        private string m_notifyMethod;
        private object m_notifyContext;

        public Observer(string notifyMethod, object notifyContext)
        {
            m_notifyMethod = notifyMethod;
            m_notifyContext = notifyContext;
        }

        public bool CompareNotifyContext(object obj)
        {
            return m_notifyContext == obj;
        }

        // The method is found by name, so it may take an INotification or a Notification.
        public void NotifyObserver(INotification notification)
        {
            MethodInfo method = m_notifyContext.GetType().GetMethod(m_notifyMethod, new Type[] { notification.GetType() });
            method.Invoke(m_notifyContext, BindingFlags.DoNotWrapExceptions, null, new object[] { notification }, null);
        }
    }
}
