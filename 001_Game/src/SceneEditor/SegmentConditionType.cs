namespace SceneEditor
{
    /// <summary>
    /// 片段的执行条件类型
    /// </summary>
    public static class SegmentConditionType
    {
        /// <summary>
        /// 由外部触发
        /// </summary>
        public const string Trigger = "trigger";

        /// <summary>
        /// 片段开始时触发
        /// </summary>
        public const string SegmentBegin = "segmentBegin";

        /// <summary>
        /// 片段结束时触发
        /// </summary>
        public const string SegmentEnd = "segmentEnd";

        /// <summary>
        /// 话剧结束时触发
        /// </summary>
        public const string DramaEnd = "dramaEnd";

        /// <summary>
        /// 片段开始延时
        /// </summary>
        public const string BeginDelay = "beginDelay";

        /// <summary>
        /// 怪物组事件
        /// </summary>
        public const string MonsterEvent = "monsterEvent";

        /// <summary>
        /// 角色阵亡
        /// </summary>
        public const string SpriteDead = "spriteDead";

        /// <summary>
        /// 副本结束
        /// </summary>
        public const string DungeonEnd = "dungeonEnd";
    }
}
