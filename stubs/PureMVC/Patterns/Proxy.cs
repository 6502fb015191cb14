// PureMVC stand-in: replaces PureMVC's Proxy for this project.
using PureMVC.Interfaces;

namespace PureMVC.Patterns
{
    public class Proxy : Notifier, IProxy
    {
        private string m_proxyName;

        public Proxy(string proxyName)
        {
            // A null name stays null; PureMVC substitutes Proxy.NAME.
            m_proxyName = proxyName;
        }

        public string ProxyName { get { return m_proxyName; } }
        public object Data { get; set; }

        public virtual void OnRegister()
        {
        }

        public virtual void OnRemove()
        {
        }
    }
}
