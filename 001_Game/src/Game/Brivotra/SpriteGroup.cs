/*
 * Integer codes and helpers for which group a scene object belongs to and which camp it is in.
 * IsActorGroup tells character groups from other objects. The CampGroup helpers map a camp and a
 * relation code to a camp, or list the camps tied to a chosen one.
 */
using System.Collections.Generic;

namespace Game.Brivotra
{
    public class SpriteGroup
    {
        //场景没有归属的对象
        public const int None = 0;
        //自己
        public const int SelfPlayer = 1;
        //其他玩家
        public const int Player = 2;
        //怪物
        public const int Monster = 3;
        //机器人玩家
        public const int RobotPlayer = 4;
        //NPC
        public const int Npc = 5;
        //传送门
        public const int Exit = 6;
        //可采集物件
        public const int Collect = 7;
        //跳转状态
        public const int Status = 8;
        //全局显示 
        public const int Notice = 9;
        //宠物 
        public const int Pet = 10;
        // Groups the construct/patten switches name that no code above gives a number.
        public const int Effect = 11;
        public const int MapEffect = 12;
        public const int Porp = 13;
        public const int ShowMonster = 14;

        /// <summary>
        /// 是否是角色归属组
        /// </summary>
        /// <param name="strGroup"></param>
        /// <returns></returns>
        public static bool IsActorGroup(int strGroup)
        {
      
            // Returns true for codes 1 to 5: self, other players, monsters, robot players and
            // NPCs. Pet (10), ShowMonster (14) and every other value return false.
            switch(strGroup)
            {
                case SpriteGroup.Player:
                case SpriteGroup.SelfPlayer:
                case SpriteGroup.RobotPlayer:
                case SpriteGroup.Monster:
                case SpriteGroup.Npc:
                    {
                        return true;
                    }
            }
            return false;
        }
    }

    /// <summary>
    /// Camp codes 0 to 3 and relation codes 4 to 6 share one int range, but are passed in different
    /// arguments and never mixed.
    /// </summary>
    public class CampGroup
	{
		/// <summary>
		/// 无阵营
		/// </summary>
		public const int None = 0;
		/// <summary>
		/// 正派阵营
		/// </summary>
		public const int Justice =1;
		/// <summary>
		/// 邪派阵营
		/// </summary>
		public const int Evil = 2;
		/// <summary>
		/// 中立阵营
		/// </summary>
		public const int Neutral = 3;

        //关系为敌人
        public const int RELATION_ENEMY = 4;

        //关系为队友
        public const int RELATION_TEAMMATE = 5;

        //关系为中立
        public const int RELATION_NEUTRAL = 6;

		/// <summary>
		/// 根据阵营类型获取敌对阵营
		/// </summary>
		/// <param name="strGroup"></param>
		/// <returns></returns>
		public static int GetEnemyGroup(int strGroup)
		{
			int intGroup = CampGroup.None;

			// Justice and Evil map to each other. Neutral and any unknown code give None.
			switch(strGroup)
			{
			case CampGroup.Justice:
				{
					intGroup = CampGroup.Evil;
					break;
				}
			case CampGroup.Evil:
				{
					intGroup = CampGroup.Justice;
					break;
				}
			case CampGroup.Neutral:
				{
					intGroup = CampGroup.None;
					break;
				}
			}
			return intGroup;
		}

        /// <summary>
        /// 根据阵营类型和关系类型获取阵营
        /// </summary>
        /// <param name="strGroup"></param>
        /// <param name="relation"></param>
        /// <returns></returns>
        public static int GetCampRelateGroup(int strGroup,int relation)
        {
            int intGroup = CampGroup.None;
            
            // (Justice, RELATION_ENEMY) gives Evil. (Neutral, RELATION_ENEMY) gives None.
            // RELATION_TEAMMATE returns the given camp as is, and any unknown relation gives None.
            switch(relation)
            {
                case CampGroup.RELATION_ENEMY:
                    {
                        intGroup = GetEnemyGroup(strGroup);
                        break;
                    }
                case CampGroup.RELATION_TEAMMATE:
                    {
                        intGroup = strGroup;
                        break;
                    }
                case CampGroup.RELATION_NEUTRAL:
                    {
                        intGroup = CampGroup.Neutral;
                        break;
                    }
            }
            return intGroup;
        }

        /// <summary>
        /// 根据已选阵营返回所有阵营
        /// </summary>
        /// <param name="strGroup"></param>
        /// <returns></returns>
        public static List<int> GetCampGroups(int strGroup)
        {
            List<int> lstGroups = new List<int>();

            // Justice gives [Justice, Neutral] and Evil gives [Evil, Neutral]. Neutral gives
            // [Evil, Justice]. None or an unknown code gives an empty list, not null.
            switch(strGroup)
            {
                case CampGroup.Justice:
                    {
                        lstGroups.Add(CampGroup.Justice);
                        lstGroups.Add(CampGroup.Neutral);
                        break;
                    }
                case CampGroup.Evil:
                    {
                        lstGroups.Add(CampGroup.Evil);
                        lstGroups.Add(CampGroup.Neutral);
                        break;
                    }
                case CampGroup.Neutral:
                    {
                        lstGroups.Add(CampGroup.Evil);
                        lstGroups.Add(CampGroup.Justice);
                        break;
                    }
            }
            return lstGroups;
        }
	}
}
