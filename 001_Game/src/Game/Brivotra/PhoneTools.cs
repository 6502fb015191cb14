/*
 * Gives one lazily created PhoneTools component that survives scene loads, with its concrete type
 * chosen by the running platform. The base class defines every device operation as a virtual no-op
 * or an empty-string getter, plus one error display. The Android, iOS and Windows subclasses each
 * override only part of these. Callers reach it through Instance and must call Init themselves,
 * because Instance never does.
 */
using System;
using UnityEngine;

namespace Game.Brivotra
{
    public class PhoneTools : MonoBehaviour
    {
        private static PhoneTools m_instance;

        public static PhoneTools Instance
        {
            get
            {
                // Unity's == also treats a destroyed component as null, so a destroyed instance
                // gets replaced by a new GameObject and component.
                if (m_instance == null)
                {
                    string name = "SyvemexPhoneToolsObj";
                    GameObject obj = new GameObject(name);
                    // Keeps the object, and the polling of its subclass, alive across scene loads.
                    DontDestroyOnLoad(obj);

                    if (Application.platform == RuntimePlatform.Android)
                    {
                        m_instance = obj.AddComponent<AndroidTools>();
                    }
                    else if (Application.platform == RuntimePlatform.IPhonePlayer)
                    {
                        m_instance = obj.AddComponent<iOSTools>();
                    }
                    else if (Application.platform == RuntimePlatform.WindowsPlayer)
                    {
                        // The Windows player and the Windows editor both get WindowsTools; any
                        // other platform gets this base class, whose methods do nothing.
                        m_instance = obj.AddComponent<WindowsTools>();
                    }
                    else if (Application.platform == RuntimePlatform.WindowsEditor)
                    {
                        m_instance = obj.AddComponent<WindowsTools>();
                    }
                    else
                    {
                        m_instance = obj.AddComponent<PhoneTools>();
                    }
                }
                return m_instance;
            }
        }

        public virtual void Init()
        {
        }

        /// <summary>
        /// 获取电量信息
        /// </summary>
        public virtual void GetBatteryStatus()
        {
        }

        /// <summary>
        /// 获取WIFI信息
        /// </summary>
        public virtual void GetWifiStatus()
        {
        }

        /// <summary>
        /// 拍照
        /// </summary>
        public virtual void TakePhoto(string type)
        {
        }

        /// <summary>
        /// 录音
        /// </summary>
        /// <param name="option"></param>
        public virtual void RecordVoice(string option)
        {
        }

        /// <summary>
        /// 播放录音
        /// </summary>
        /// <param name="path"></param>
        public virtual void PlayVoice(string path)
        {
        }

        /// <summary>
        /// 停止声音
        /// </summary>
        public virtual void StopVoice()
        {
        }

        /// <summary>
        /// 保存文件
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="data"></param>
        public virtual void SaveFile(string fileName, byte[] data)
        {
        }

        /// <summary>
        /// 读取文件
        /// </summary>
        public virtual void GetFile(string path, Action<WWW> callBack)
        {
        }

        /// <summary>
        /// SmallImage = Cut BigImage
        /// </summary>
        public virtual void CutSmallCustomImage(string bigPath, string smallPath)
        {
        }

        /// <summary>
        /// 获取设备唯一ID
        /// </summary>
        public virtual string GetDeviceId()
        {
            // On platforms without an override, callers get "" here rather than null.
            return String.Empty;
        }

        /// <summary>
        /// App包信息
        /// </summary>
        public virtual string GetPackageInfo()
        {
            return string.Empty;
        }

        /// <summary>
        /// 获取包名
        /// </summary>
        public virtual string GetPackageName()
        {
            return string.Empty;
        }

        /// <summary>
        /// 拷贝文字到剪贴板
        /// </summary>
        public virtual void CopyTextToClipboard(string input)
        {
        }

        /// <summary>
        /// 生成本地文字
        /// </summary>
        public virtual void MakeToast(string text, int type)
        {
        }

        /// <summary>
        /// 显示本地错误
        /// </summary>
        public virtual void OnShowErrorMsg(string content)
        {
            // None of the shown subclasses override this, so every platform shows errors through
            // MSG.
            MSG.Instance.Show(content);
        }
    }
}
