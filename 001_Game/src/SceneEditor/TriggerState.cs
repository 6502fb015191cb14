namespace SceneEditor
{
    /// <summary>
    /// 触发器状态
    /// </summary>
    public enum TriggerState
    {
        /// <summary>
        /// 关闭
        /// </summary>
        Deactive = 0,

        /// <summary>
        /// 激活
        /// </summary>
        Active = 1
    }
}
