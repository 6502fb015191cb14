// PureMVC stand-in: replaces PureMVC's Facade (proxy and mediator registry) for this project.
using System.Collections.Generic;
using PureMVC.Core;
using PureMVC.Interfaces;

namespace PureMVC.Patterns
{
    public class Facade : IFacade
    {
        private static Facade m_instance = new Facade();
        private Dictionary<string, IProxy> m_proxyMap = new Dictionary<string, IProxy>();
        private Dictionary<string, IMediator> m_mediatorMap = new Dictionary<string, IMediator>();
        // Kept from registration: ListNotificationInterests may have side effects, so it is asked once.
        private Dictionary<string, IList<string>> m_interestMap = new Dictionary<string, IList<string>>();

        public static Facade Instance
        {
            get { return m_instance; }
        }

        public void RegisterProxy(IProxy proxy)
        {
            m_proxyMap[proxy.ProxyName] = proxy;
            proxy.OnRegister();
        }

        public IProxy RetrieveProxy(string proxyName)
        {
            IProxy proxy;
            m_proxyMap.TryGetValue(proxyName, out proxy);
            return proxy;
        }

        /// <summary>
        /// Returns nothing here; PureMVC's RemoveProxy and RemoveMediator return the removed
        /// instance or null.
        /// </summary>
        public void RemoveProxy(string proxyName)
        {
            IProxy proxy = RetrieveProxy(proxyName);
            if (proxy != null)
            {
                m_proxyMap.Remove(proxyName);
                proxy.OnRemove();
            }
        }

        public void RegisterMediator(IMediator mediator)
        {
            if (m_mediatorMap.ContainsKey(mediator.MediatorName))
                return;
            IList<string> interests = mediator.ListNotificationInterests();
            m_mediatorMap.Add(mediator.MediatorName, mediator);
            m_interestMap.Add(mediator.MediatorName, interests);
            // No OnRegister call follows, unlike PureMVC; IMediator here has no such member.
            Observer observer = new Observer("HandleNotification", mediator);
            foreach (string notificationName in interests)
            {
                View.Instance.RegisterObserver(notificationName, observer);
            }
        }

        public IMediator RetrieveMediator(string mediatorName)
        {
            IMediator mediator;
            m_mediatorMap.TryGetValue(mediatorName, out mediator);
            return mediator;
        }

        public void RemoveMediator(string mediatorName)
        {
            IMediator mediator = RetrieveMediator(mediatorName);
            if (mediator == null)
                return;
            foreach (string notificationName in m_interestMap[mediatorName])
            {
                View.Instance.RemoveObserver(notificationName, mediator);
            }
            m_mediatorMap.Remove(mediatorName);
            m_interestMap.Remove(mediatorName);
            mediator.OnRemove();
        }

        public void SendNotification(string notificationName, object body, string type)
        {
            View.Instance.NotifyObservers(new Notification(notificationName, body, type));
        }
    }
}
