namespace SceneEditor
{
    /// <summary>
    /// 片段的执行段类型
    /// </summary>
    public static class SegmentExecutionType
    {
        /// <summary>
        /// 怪物组
        /// </summary>
        public const string MonsterWave = "monsterWave";

        /// <summary>
        /// 屏障
        /// </summary>
        public const string Barrier = "barrier";

        /// <summary>
        /// 摄像机移动
        /// </summary>
        public const string CameraMove = "cameraMove";

        /// <summary>
        /// 地图动作
        /// </summary>
        public const string MapAction = "mapAction";

        /// <summary>
        /// 地图路线
        /// </summary>
        public const string MapRoute = "mapRoute";

        /// <summary>
        /// Skeleton摄像机
        /// </summary>
        public const string SkeletonCamera = "skeletonCamera";

        /// <summary>
        /// 显示Boss血条
        /// </summary>
        public const string ShowBossHp = "showBossHp";

        /// <summary>
        /// 摄像机位置
        /// </summary>
        public const string CameraPos = "cameraPos";

        /// <summary>
        /// 话剧
        /// </summary>
        public const string Drama = "drama";

        /// <summary>
        /// 副本
        /// </summary>
        public const string DungeonEnd = "dungeonEnd";

        /// <summary>
        /// 技能
        /// </summary>
        public const string SpriteSkill = "spriteSkill";

        /// <summary>
        /// 指向性引导
        /// </summary>
        public const string DirectionTips = "directionTips";

        /// <summary>
        /// 新手
        /// </summary>
        public const string NewbieEvent = "newbieEvent";

        /// <summary>
        /// 慢动作
        /// </summary>
        public const string SlowMotion = "slowMotion";

        /// <summary>
        /// 激活触发器
        /// </summary>
        public const string ActiveTrigger = "activeTrigger";
    }
}
