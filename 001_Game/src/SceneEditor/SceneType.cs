using System;

namespace SceneEditor
{
    /// <summary>
    /// Values are explicit integers with gaps: 6 is unassigned, and 99 to 101 stand apart from the
    /// rest. Any stored or transmitted number maps to these members, so keep each value fixed
    /// rather than renumbering.
    /// </summary>
    public enum SceneType
    {
        /// <summary>
        /// 大世界场景
        /// </summary>
        Outside = 1,

        /// <summary>
        /// 副本场景
        /// </summary>
        Dungeon = 2,

        /// <summary>
        /// 公会场景
        /// </summary>
        Guild = 3,

        /// <summary>
        /// 安全区
        /// </summary>
        Safe = 4,

        /// <summary>
        /// 竞技场
        /// </summary>
        Arena = 5,

        /// <summary>
        /// Boss副本
        /// </summary>
        Boss = 7,

        /// <summary>
        /// 活动副本
        /// </summary>
        Activity = 8,

        /// <summary>
        /// 跨服场景
        /// </summary>
        CrossServer = 9,

        /// <summary>
        /// 组队副本
        /// </summary>
        GuildDungeon = 10,

        /// <summary>
        /// 组队Boss
        /// </summary>
        GuildBoss = 11,

        /// <summary>
        /// 组队娱乐副本
        /// </summary>
        GuildLeisure = 12,

        /// <summary>
        /// 组队迷宫
        /// </summary>
        GuildMaze = 13,

        /// <summary>
        /// 独立副本
        /// </summary>
        Single = 99,

        /// <summary>
        /// 登录场景
        /// </summary>
        Login = 100,

        /// <summary>
        /// 创建角色场景
        /// </summary>
        CreateRole = 101
    }
}
