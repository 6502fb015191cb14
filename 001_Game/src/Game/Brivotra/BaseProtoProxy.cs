using System;
using System.Collections.Generic;

namespace Game.Brivotra
{
    /// <summary>
    /// Proxy that talks to the server through GameNetWork and answers named requests.
    /// </summary>
    public class BaseProtoProxy : BaseProxy
    {
        private Dictionary<string, OnDataRequest> m_dicRequest = new Dictionary<string, OnDataRequest>();
        private List<KeyValuePair<ushort, OnSocketMessage>> m_listProto = new List<KeyValuePair<ushort, OnSocketMessage>>();

        public BaseProtoProxy(string proxyName)
            : base(proxyName)
        {
        }

        /// <summary>
        /// Unhooks this proxy's server handlers, so a replaced proxy gets no more messages.
        /// </summary>
        public override void OnRemove()
        {
            for (int i = 0; i < m_listProto.Count; i++)
            {
                GameNetWork.Instance.RemoveProto(m_listProto[i].Key, m_listProto[i].Value);
            }
            m_listProto.Clear();
        }

        protected void AddProto(int cmd, OnSocketMessage handler, Type type)
        {
            GameNetWork.Instance.AddProto((ushort)cmd, handler, type);
            m_listProto.Add(new KeyValuePair<ushort, OnSocketMessage>((ushort)cmd, handler));
        }

        protected void SendMessage(int cmd)
        {
            GameNetWork.Instance.SendMessage((ushort)cmd);
        }

        protected void SendMessage(int cmd, object body)
        {
            GameNetWork.Instance.SendMessage((ushort)cmd, body);
        }

        protected void SendChatMessage(int cmd, object body)
        {
            GameNetWork.Instance.SendChatMessage((ushort)cmd, body);
        }

        /// <summary>
        /// A second registration under the same name replaces the first.
        /// </summary>
        public void RegRequest(string name, OnDataRequest onRequest)
        {
            m_dicRequest[name] = onRequest;
        }

        /// <summary>
        /// Returns null for a name nothing has registered, like RequestCommand does for an id.
        /// </summary>
        public object Request(string name, params object[] args)
        {
            OnDataRequest onRequest;
            if (m_dicRequest.TryGetValue(name, out onRequest))
            {
                return onRequest(new RequestArgs(args));
            }
            return null;
        }
    }
}
