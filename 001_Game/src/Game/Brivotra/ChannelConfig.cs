using UnityEngine;

namespace Game.Brivotra
{
    /// <summary>
    /// Per-channel build settings. An instance class: ClientConfig reads strLanguage, strSystem and
    /// wholeStr through reflection on a created instance.
    /// </summary>
    public class ChannelConfig
    {
        public static string strChannelFlag
        {
            get { return "pc"; }
        }

        /// <summary>
        /// StreamingAssets as a WWW url, prefixed per platform as ResourceManager does.
        /// </summary>
        public static string streamingPath
        {
            get
            {
                if (Application.platform == RuntimePlatform.Android)
                {
                    return Application.streamingAssetsPath;
                }
                if (Application.platform == RuntimePlatform.IPhonePlayer)
                {
                    return "file://" + Application.streamingAssetsPath;
                }
                return "file:///" + Application.streamingAssetsPath;
            }
        }

        // ClientConfig.strSystem reads this one (the field's old name).
        public string strLanguage
        {
            get { return "windows"; }
        }

        public string strSystem
        {
            get { return "zh"; }
        }

        public string wholeStr
        {
            get { return strChannelFlag + "_" + strLanguage; }
        }
    }
}
