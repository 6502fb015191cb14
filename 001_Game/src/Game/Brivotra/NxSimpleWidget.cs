/*
 * Provides a minimal widget wrapper around a GameObject, plus shortcuts to the PureMVC facade.
 * Load stores the object. Open and Close switch its active state, and do nothing when no object is
 * held. Destroy only drops the reference and does not destroy the object itself. Update and
 * OnProcess are empty hooks for subclasses.
 */
using UnityEngine;
using PureMVC.Patterns;

namespace Game.Brivotra
{
    public class NxSimpleWidget:ISimpleWidget
    {
        protected GameObject m_go = null;

        public NxSimpleWidget()
        {
          
        }

        public virtual void Load(GameObject obj)
        {
            m_go = obj;
        }

        public virtual void  Destroy()
        {
            m_go = null;
        }

        public virtual void  Open()
        {
            if (null != m_go)
            {
               m_go.SetActive(true);
            }
        }

        public virtual void Close()
        {
            if (null != m_go)
            {
                m_go.SetActive(false);
            }
        }

        public virtual void Update()
        {
        }
                /// <summary>
        /// 帧处理
        /// </summary>
        /// <param name="curTime"></param>
        /// <param name="tick">两帧之间的间隔</param>
        public virtual void OnProcess(float curTime, float tick)
        {
        }

        /// <summary>
        /// 获取代理
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="proxyName"></param>
        /// <returns></returns>
        public T RetrieveProxy<T>(string proxyName) where T :PureMVC.Interfaces.IProxy
        {
            // Casts the facade's result to T, so a registered proxy of another type throws
            // InvalidCastException.
            return (T)Facade.Instance.RetrieveProxy(proxyName);
        }

        public T RetrieveMediator<T>(string proxyName) where T : PureMVC.Interfaces.IMediator
        {
            // Uses the same cast rule as RetrieveProxy, here for mediators.
            return (T)Facade.Instance.RetrieveMediator(proxyName);
        }

        /// <summary>
        /// 发送事件
        /// </summary>
        /// <param name="name">事件名称</param>
        /// <param name="body">程序数据</param>
        /// <param name="type">xml文本形式数据</param>
        public void SendNotification(string name, object body, string type)
        {
            // Passes the arguments straight through to the facade.
            Facade.Instance.SendNotification(name, body, type);
        }
    }
}
