namespace Resource
{
    /// <summary>
    /// Update progress shared with the update screen; sizes are in bytes.
    /// </summary>
    public class UpdateStateMVo
    {
        public UpdateState m_updateState = UpdateState.Connecting;
        public int m_currentUpdateCount;
        public int m_totalUpdateCount;
        public float m_currentUpdateSize;
        public float m_totalUpdateSize;
        public float m_currentBytesDownloaded;
        public float m_currentDownloadPercentages;
        public long m_currentUncompressSize;
        public long m_totalUncompressSize;
    }
}
