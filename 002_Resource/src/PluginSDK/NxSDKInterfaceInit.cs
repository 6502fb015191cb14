/*
 * Lazily builds one shared instance that holds the current Android activity. It passes a method
 * name and string parameter on to the activity's syveMexInvokeMethod, logging failures instead of
 * throwing.
 */
using System;
using UnityEngine;

namespace PluginSDK
{
    /// <summary>
    /// The platform SDK as the update part reaches it, through the Android activity.
    /// </summary>
    public class NxSDKInterfaceInit
    {
        private static NxSDKInterfaceInit m_instance;
        public static NxSDKInterfaceInit Instance
        {
            get
            {
                // The first access builds the instance, and with it the activity lookup; later
                // accesses reuse it.
                if (null == m_instance)
                {
                    m_instance = new NxSDKInterfaceInit();
                }
                return m_instance;
            }
        }

        private AndroidJavaObject m_jo;

        private NxSDKInterfaceInit()
        {
            using (AndroidJavaClass jcPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                m_jo = jcPlayer.GetStatic<AndroidJavaObject>("currentActivity");
            }
        }

        public string GetDeviceId()
        {
            // Read from Unity's SystemInfo, not from the Android activity.
            return SystemInfo.deviceUniqueIdentifier;
        }

        public void syveMexInvokeMethod(string methodName, string param)
        {
            try
            {
                m_jo.Call("syveMexInvokeMethod", methodName, param);
            }
            catch (Exception e)
            {
                Debug.LogError("----AndroidCall Exception----: " + e.ToString());
            }
        }
    }
}
