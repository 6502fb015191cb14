/*
 * Integer codes for dungeon kinds, compared against config values. The codes are not contiguous: 0
 * to 5, then 8, then 16 to 19. Code that checks a dungeon kind should compare against these
 * constants and not assume a numeric range.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public class DungeonType
    {
        public const int Normal = 0;                       //普通副本
        public const int Story = 1;                        //精神世界
        public const int Coin = 2;                         //悟空梦境
        public const int Tower = 3;                        //英雄之境
        /// <summary>
        /// TaFang is 8, placed between Tower (3) and Exp (4) in source order but not in value.
        /// </summary>
        public const int TaFang = 8;                       //塔防
        public const int Exp = 4;                          //经验副本
        public const int BaoWu = 16;                       //宝物副本
        public const int DungeonPass = 5;                  //闯关副本
        public const int DungeonTravel = 17;               //一骑讨
        public const int Dungeon_couple = 18;              //情侣关
        public const int Dungeon_single = 19;              //情侣关副本单人
    }
}
