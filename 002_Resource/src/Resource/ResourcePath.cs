using UnityEngine;

namespace Resource
{
    /// <summary>
    /// Where bundles are: the update server, the downloaded copies and the packaged ones.
    /// </summary>
    public static class ResourcePath
    {
        public const string serverPathKey = "ResourceServerPath";
        public const string bundleExtension = ".assetbundle";

        /// <summary>
        /// The update server's root URL, ending with '/'; a setting (PlayerPrefs), this machine by default.
        /// </summary>
        public static string serverPath
        {
            get { return PlayerPrefs.GetString(serverPathKey, "http://127.0.0.1:8080/"); }
        }

        public static string localPath
        {
            get { return Application.persistentDataPath + "/assetbundle/"; }
        }

        public static string GetHashFileName(string fileName)
        {
            return Game.Brivotra.ResourceUtils.GetHashFileName(fileName);
        }

        public static string GetDecompressPath(string name)
        {
            return localPath + name + bundleExtension;
        }

        public static string GetStreamPath(string name)
        {
            return GetStreamUrl(name + bundleExtension);
        }

        /// <summary>
        /// A file of StreamingAssets as a WWW url (Android reads it as it is).
        /// </summary>
        public static string GetStreamUrl(string file)
        {
            string path = Application.streamingAssetsPath + "/" + file;
            return Application.platform == RuntimePlatform.Android ? path : "file://" + path;
        }

        /// <summary>
        /// URL of the bundle: the downloaded copy when there is one, else the packaged one.
        /// </summary>
        public static string GetAssetsPath(string name)
        {
            string local = GetDecompressPath(name);
            return System.IO.File.Exists(local) ? "file://" + local : GetStreamPath(name);
        }
    }
}
