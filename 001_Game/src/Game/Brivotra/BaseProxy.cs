using PureMVC.Patterns;

namespace Game.Brivotra
{
    /// <summary>
    /// Proxy with its own NxData store, named after the proxy.
    /// </summary>
    public class BaseProxy : Proxy
    {
        private NxData m_data;

        public BaseProxy(string proxyName)
            : base(proxyName)
        {
            m_data = new NxData(proxyName);
        }

        public NxData data
        {
            get { return m_data; }
        }
    }
}
