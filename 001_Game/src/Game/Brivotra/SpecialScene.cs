/*
 * Fixed scene ids for scenes that code looks up directly, plus a table of realm dungeon scenes.
 * These are scene ids, not scene types, so HALL here (100) is unrelated to SceneType.HALL (0).
 * This value also equals SceneType.LoginScene.
 */
using System.Collections.Generic;

namespace Game.Brivotra
{
    /// <summary>
    /// 特殊场景定义
    /// </summary>
    public class SpecialScene
    {
        public const int LOGIN = 97;
        public const int CREATEROLE = 98;
        public const int HALL = 100;
        public const int Ouside30Lv = 104;
        /// <summary>
        /// The one-vs-one and 3v3 waiting and fighting scenes use consecutive ids from 131 to 134.
        /// </summary>
        public const int OneVsOneWaitScendId = 131;
        public const int OneVsOneFightScendId = 132;
        public const int Dungeon3v3WaitSceneId = 133;
        public const int Dungeon3v3FightSceneId = 134;
        public const int InterationFightSceneId = 197;
        public const int GuildLandSceneId = 198;
        public const int WeddingSceneId = 199;

        public const int DungeonCollectSceneId = 401;          //多人集体活动:黄巾之乱场景
        public const int ArenaSceneId = 402;                   //切磋的场景
        public const int GuildBattleSceneId = 403;             //公会战
        public const int AttCitySceneId = 404;                 //攻城战
        public const int Rank_pvp_scene_id = 405;              //名扬天下场景
        public const int MonsterInvadeSceneId = 408;           //怪物入侵场景
        public const int KFMobaFight = 410;                    //跨服战场场景

        public const int DungeonPassFirst = 501;               //第一个闯关副本

        /// <summary>
        /// This id sits between the hall and outside ids (100 to 104) and the pvp ids, so its value
        /// says nothing about its category.
        /// </summary>
        public const int FirstDramaScene = 106;                //新手关卡

        // 情侣关 
        public const int CoupleScene = 376;

        /// <summary>
        /// 境界副本
        /// </summary>
        public static Dictionary<int, int> dicRealmScene = new Dictionary<int, int>()
        {
            {0,0}, 
            {1,120}, 
            {2,130},
            {3,140},
        };
    }
}
