namespace SceneEditor
{
    /// <summary>
    /// 持续结束条件的类型
    /// </summary>
    public enum TerminalType
    {
        /// <summary>
        /// 角色阵亡
        /// </summary>
        spriteDead,

        /// <summary>
        /// 达到时间
        /// </summary>
        time,

        /// <summary>
        /// 片段开始后一定时间结束。
        /// </summary>
        segmentBegin,

        /// <summary>
        /// 片段结束后一定时间结束。
        /// </summary>
        segmentEnd,

        /// <summary>
        /// 由外部触发
        /// </summary>
        trigger
    }
}
