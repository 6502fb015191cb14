namespace SceneEditor
{
    /// <summary>
    /// 片段的角色的阵营
    /// </summary>
    public enum SegmentSpriteGroupType
    {
        /// <summary>
        /// 玩家阵营
        /// </summary>
        Player = 0,

        /// <summary>
        /// 怪物阵营
        /// </summary>
        Monster = 1
    }
}
