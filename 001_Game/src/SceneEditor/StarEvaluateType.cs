namespace SceneEditor
{
    /// <summary>
    /// 星级评定类型
    /// </summary>
    public enum StarEvaluateType
    {
        /// <summary>
        /// 连击
        /// </summary>
        combo,

        /// <summary>
        /// 时间
        /// </summary>
        time,

        /// <summary>
        /// 无伤
        /// </summary>
        hurtSuff,

        /// <summary>
        /// 通关
        /// </summary>
        wholeCombo,

        /// <summary>
        /// 血量
        /// </summary>
        hp
    }
}
