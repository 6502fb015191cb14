/*
 * Integer codes for monster kinds (MonsterType, 0 to 8) and boss kinds (MonsterBossType, 0 to 4).
 * In both, 0 is the plain case: an ordinary monster, or not a boss.
 */
namespace Game.Brivotra
{
    public class MonsterType
    {
        public const int Monster = 0;		// 怪物
        public const int Collect = 1;		// 采集
        public const int ChessPieces = 2;   // 棋子
        public const int TaskCollect = 3;	// 任务采集
        public const int NpcMon = 4;        // 保护npc
        public const int Baritizan = 5;     // 泥巴
        public const int TowerDefence = 6;  // 塔防怪
        public const int Robot = 7;         // 机器人
        public const int CollectChest = 8;  // 宝箱
    }

    public class MonsterBossType
    {
        public const int Normal = 0;         // 不是boss
        public const int OutSideBoss = 1;    // 野外boss
        public const int WorldBoss = 2;      // 是世界boss
        public const int DungeonBoss = 3;	 // 副本boss 
        public const int GuildeBosss = 4;    // 公会boss
    };
}
