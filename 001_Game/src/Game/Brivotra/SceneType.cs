/*
 * Scene type codes compared against the intSceneType read from config. SceneConstructcs gives
 * special strategies only to LoginScene, CreateRole and OUTSIDE. All other types get the shared
 * default.
 */
using UnityEngine;

namespace Game.Brivotra
{
	public class SceneType
	{
        /// <summary>
        /// The login and role-creation codes sit at 100 and 101, apart from the map types numbered
        /// 0 to 13.
        /// </summary>
        public const int LoginScene = 100;
        public const int CreateRole = 101;

        public const int HALL = 0;
        public const int OUTSIDE = 1;
        public const int Dungeon = 2;
        public const int GuildMeeting = 3;
        public const int Safe = 4;
        public const int Arena = 5;
        public const int Boss = 7;
        public const int CrossServer = 9;
        public const int Activity = 8;
        public const int GuildDungeon = 10;

        //下面三个场景都是公会的场景
        public const int GuildBoss = 11;
        public const int GuildLeisure = 12;
        public const int GuildMaze = 13;



	}
}
