// PureMVC stand-in: replaces PureMVC's View (the observer registry) for this project.
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;

namespace PureMVC.Core
{
    public class View
    {
        private static View m_instance = new View();
        private Dictionary<string, List<Observer>> m_observerMap = new Dictionary<string, List<Observer>>();

        public static View Instance
        {
            get { return m_instance; }
        }

        public void RegisterObserver(string notificationName, Observer observer)
        {
            List<Observer> observers;
            if (!m_observerMap.TryGetValue(notificationName, out observers))
            {
                observers = new List<Observer>();
                m_observerMap.Add(notificationName, observers);
            }
            observers.Add(observer);
        }

        public void RemoveObserver(string notificationName, object notifyContext)
        {
            List<Observer> observers;
            if (m_observerMap.TryGetValue(notificationName, out observers))
            {
                // Removes every matching observer and keeps an emptied list; PureMVC removes the
                // first match only and drops a list once empty.
                observers.RemoveAll(observer => observer.CompareNotifyContext(notifyContext));
            }
        }

        public void NotifyObservers(INotification notification)
        {
            List<Observer> observers;
            if (m_observerMap.TryGetValue(notification.Name, out observers))
            {
                // A copy, since an observer may register or remove observers while it is notified.
                foreach (Observer observer in observers.ToArray())
                {
                    observer.NotifyObserver(notification);
                }
            }
        }
    }
}
