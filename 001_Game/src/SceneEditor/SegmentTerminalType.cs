namespace SceneEditor
{
    /// <summary>
    /// 片段的结束类型
    /// </summary>
    public static class SegmentTerminalType
    {
        /// <summary>
        /// 角色阵亡
        /// </summary>
        public const string SpriteDead = "spriteDead";

        /// <summary>
        /// 达到时间
        /// </summary>
        public const string Time = "time";

        /// <summary>
        /// 片段开始后一定时间结束。
        /// </summary>
        public const string SegmentBegin = "segmentBegin";

        /// <summary>
        /// 片段结束后一定时间结束。
        /// </summary>
        public const string SegmentEnd = "segmentEnd";

        /// <summary>
        /// 由外部触发
        /// </summary>
        public const string Trigger = "trigger";
    }
}
