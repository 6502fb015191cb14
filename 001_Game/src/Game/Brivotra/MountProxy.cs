/*
 * Proxy registered under "Mount" that sends the ride (51017) and dismount (51018) requests by
 * request name. MountManager calls these after checking the mount status.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using UnityEngine;

namespace Game.Brivotra
{
    /// <summary>
    /// 坐骑代理
    /// </summary>
    public class MountProxy : SerializeProxy
    {
        public MountProxy() : base("Mount") { }

        ///骑乘坐骑
        /// -------- 
        ///请求骑乘坐骑 
        /// -------- 
        /// 【C->S】 
        public void Send51017()
        {
            Request("Send51017");
        }

        ///放下坐骑
        /// -------- 
        ///请求放下坐骑 
        /// -------- 
        /// 【C->S】 
        public void Send51018()
        {
            Request("Send51018");
        }
    }
}
