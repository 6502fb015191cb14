/*
 * Declares the SDK operations the game calls as abstract members, and hands out one shared
 * implementation through Instance. Instance builds an SDKInterfaceAndroid on the first read, with
 * no platform check, and returns that same object afterwards.
 */
using UnityEngine;

namespace SDK
{
    public abstract class NxSDKInterface
    {
        private static NxSDKInterface m_instance;
        public static NxSDKInterface Instance
        {
            get {
                if (null == m_instance) {
                    m_instance = new SDKInterfaceAndroid();
                }
                return m_instance;
            }
        }

        public abstract void Init();
        public abstract void Login();
        public abstract void Logout();
        public abstract void SetRoleInfo(string jsonData);
        public abstract void Pay(string jsonData);
        public abstract void syveMexInvokeMethod(string methodName, string param);//扩展接口
        public abstract void syveMexVerifiMobile();//绑定手机
        public abstract string GetPushId();//获取个推信息

        public abstract void PlayVideo(string dir);//播放视频
        public abstract void Escape();

        public abstract void OpenWebView(string url, string js, string config);

        public abstract void DoC(string productId, string orderId, string config);

        /// <summary>
        /// Every argument, including money, level, sex and vip, is passed as a string, so callers
        /// convert numbers before calling.
        /// </summary>
        public abstract void GOId(string gameOrderId, string sdkOrderId, string productId, string productName,
        string money, string serverId, string serverName, string roleId, string roleName,
        string level, string sex, string vip, string config);
        
    }
}
