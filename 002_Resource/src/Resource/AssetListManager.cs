/*
 * Holds the packaged (local) and server asset lists as shared static state that UpdateManager
 * fills during a check and reads when loading, plus the skipped file types. isAssetListUpdateSuc
 * is a one-way flag: only SetAssetListLoadDone changes it, and only to true.
 */
using System;
using System.Collections.Generic;

namespace Resource
{
    /// <summary>
    /// The packaged (local) and server asset lists, and whether the last update went through.
    /// </summary>
    public static class AssetListManager
    {
        public static Dictionary<string, UpdateFileInfo> localFilesDic = new Dictionary<string, UpdateFileInfo>();
        public static Dictionary<string, UpdateFileInfo> serverFilesDic = new Dictionary<string, UpdateFileInfo>();
        /// <summary>
        /// File types whose update is skipped.
        /// </summary>
        public static List<int> AssetListUpdateType = new List<int>();

        private static bool m_isAssetListUpdateSuc = false;
        public static bool isAssetListUpdateSuc
        {
            get { return m_isAssetListUpdateSuc; }
        }

        public static void SetAssetListLoadDone()
        {
            m_isAssetListUpdateSuc = true;
        }

        public static Dictionary<string, UpdateFileInfo> Parse(string text)
        {
            Dictionary<string, UpdateFileInfo> dic = new Dictionary<string, UpdateFileInfo>();
            // Splitting on both CR and LF with empty entries removed means "\r\n" endings and
            // blank lines never reach UpdateFileInfo.
            foreach (string line in text.Split(new string[] { "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                UpdateFileInfo info = new UpdateFileInfo(line);
                // When a name appears twice, the later line replaces the earlier one. A malformed
                // line makes the UpdateFileInfo constructor throw, so nothing is returned.
                dic[info.name] = info;
            }
            return dic;
        }
    }
}
