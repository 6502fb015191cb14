/*
 * Forwards each SDK request to the current Android activity by calling the Java method of the same
 * name with the same arguments in the same order. The constructor looks the activity up once and
 * keeps it for the object's life. Every call goes through the private AndroidCall helpers, which
 * log and swallow any exception, so a failed call never reaches the caller; GetPushId then returns
 * null.
 */
using System;
using UnityEngine;

namespace SDK
{
    /// <summary>
    /// The platform SDK through the Android activity; its answers come back to NxSyvemexSDK's
    /// callbacks by message.
    /// </summary>
    public class SDKInterfaceAndroid : NxSDKInterface
    {
        /// <summary>
        /// Current Unity activity, set once in the constructor; both AndroidCall overloads call
        /// through it.
        /// </summary>
        private AndroidJavaObject m_jo;

        public SDKInterfaceAndroid()
        {
            // The using block releases only the UnityPlayer class handle; the activity object read
            // from it stays in m_jo.
            using (AndroidJavaClass jcPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                m_jo = jcPlayer.GetStatic<AndroidJavaObject>("currentActivity");
            }
        }

        public override void Init() { AndroidCall("Init"); }
        public override void Login() { AndroidCall("Login"); }
        public override void Logout() { AndroidCall("Logout"); }
        public override void SetRoleInfo(string jsonData) { AndroidCall("SetRoleInfo", jsonData); }
        public override void Pay(string jsonData) { AndroidCall("Pay", jsonData); }
        public override void syveMexInvokeMethod(string methodName, string param) { AndroidCall("syveMexInvokeMethod", methodName, param); }
        public override void syveMexVerifiMobile() { AndroidCall("syveMexVerifiMobile"); }
        public override string GetPushId() { return AndroidCall<string>("GetPushId"); }
        public override void PlayVideo(string dir) { AndroidCall("PlayVideo", dir); }
        public override void Escape() { AndroidCall("Escape"); }
        public override void OpenWebView(string url, string js, string config) { AndroidCall("OpenWebView", url, js, config); }
        public override void DoC(string productId, string orderId, string config) { AndroidCall("DoC", productId, orderId, config); }

        /// <summary>
        /// The thirteen strings are passed on unchanged and in this order, so the Java GOId method
        /// must take them in the same order.
        /// </summary>
        public override void GOId(string gameOrderId, string sdkOrderId, string productId, string productName,
        string money, string serverId, string serverName, string roleId, string roleName,
        string level, string sex, string vip, string config)
        {
            AndroidCall("GOId", gameOrderId, sdkOrderId, productId, productName, money, serverId, serverName, roleId, roleName, level, sex, vip, config);
        }

        /// <summary>
        /// Any exception from the Java side, such as a missing method or wrong argument count, is
        /// logged here and not rethrown.
        /// </summary>
        private void AndroidCall(string method, params object[] param)
        {
            try
            {
                m_jo.Call(method, param);
            }
            catch (Exception e)
            {
                Debug.LogError("----AndroidCall Exception----: " + e.ToString());
            }
        }

        private T AndroidCall<T>(string method, params object[] param)
        {
            try
            {
                return m_jo.Call<T>(method, param);
            }
            catch (Exception e)
            {
                Debug.LogError("----AndroidCall Exception----: " + e.ToString());
            }
            // Reached only after a caught exception; for GetPushId, default(string) gives null.
            return default(T);
        }
    }
}
