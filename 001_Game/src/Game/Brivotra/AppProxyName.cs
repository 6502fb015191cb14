/*
 * Defines one string constant per game feature key, covering login, chat and combat, the dungeon
 * variants, social and guild features, shops, activities and HTTP requests. Every value spells its
 * identifier exactly, case included. As a result no two constants share a value, and the key text
 * can be read straight off the name where it is used. All members are const, so they can serve as
 * switch case labels. The compiler also copies each value into every assembly that uses it, so a
 * changed value takes effect only after those users are rebuilt.
 */
using UnityEngine;

namespace Game.Brivotra
{
		public static class AppProxyName
		{
				/// <summary>
				/// CHEAT and KF3V3 are the only all-capital values. Because each value repeats its
				/// identifier, renaming one without changing its value, or the reverse, breaks the
				/// one-to-one match the rest of the class keeps.
				/// </summary>
				public const string CHEAT = "CHEAT";
				public const string Login = "Login";
				public const string RoleInfo = "RoleInfo";
				public const string Chat = "Chat";
				public const string ChatVoice = "ChatVoice";
				public const string Fight = "Fight";

				public const string Scene = "Scene";
				public const string Active = "Active";
				public const string MainMenu = "MainMenu";
				public const string Bag = "Bag";
				public const string Task = "Task";
				public const string Convey = "Convey";
				public const string LingZhuTask = "LingZhuTask";
				public const string RealmTask = "RealmTask";
				public const string GuildTask = "GuildTask";
				public const string TimingTask = "TimingTask";	//计时任务
				public const string MissonTask = "MissonTask";
				public const string MapActive = "MapActive";
				public const string Terrain = "Terrain";
				public const string Loading = "Loading";
				public const string Npc = "Npc";
				public const string Skill = "Skill";
				public const string SkillTest = "SkillTest";

				/// <summary>
				/// Blank lines split the constants into loose groups for reading only; they have no
				/// effect on any value, and nothing in the class enumerates its members.
				/// </summary>
				public const string PkMode = "PkMode";
				public const string Team = "Team";
				public const string Dungeon = "Dungeon";
                /// <summary>
                /// DungeonJq and DungeonJl differ only in their last letter, in identifier and
                /// value alike, so picking the wrong one still compiles and quietly uses the other
                /// key.
                /// </summary>
                public const string DungeonJq = "DungeonJq";
                public const string DungeonJl = "DungeonJl";
				public const string DungeonTeam = "DungeonTeam";
				public const string DungeonPvp = "DungeonPvp";
				public const string DungeonPass = "DungeonPass";
				public const string DungeonTravel = "DungeonTravel";
				public const string DungeonCollect = "DungeonCollect";
				public const string DungeonGuildBattle = "DungeonGuildBattle";
				public const string GuildWar = "GuildWar";
				public const string DungeonSingle = "DungeonSingle";
				public const string KF3V3 = "KF3V3";
				public const string AttackCity = "AttackCity";
                public const string Lua = "Lua";
				public const string Mount = "Mount";
				public const string Fashion = "Fashion";
				public const string Wing = "Wing";
				public const string RoleProperty = "RoleProperty";
				public const string Friend = "Friend";
				public const string Forging = "Forging";
				public const string Box = "Box";
				public const string Pet = "Pet";
				public const string Shop = "Shop";
				public const string Furnace = "Furnace";
				public const string Map = "Map";

				public const string Vip = "Vip";
				public const string Market = "Market";
				public const string Question = "Question";
				public const string Social = "Social";
				public const string Rank = "Rank";
				public const string MagicTreasure = "MagicTreasure";
				public const string Quality = "Quality";
				public const string Sound = "Sound";
				public const string Guild = "Guild";
				public const string Handbook = "Handbook";
				public const string Drama = "Drama";
				public const string Newbie = "Newbie";

				public const string GoldBoss = "GoldBoss";
				public const string RankContest = "RankContest";
				public const string OneContest = "OneContest";
				public const string Master = "Master";
				public const string ClientError = "ClientError";
				public const string ClientDebug = "ClientDebug";

				public const string Rumour = "Rumour";
				public const string OtherPlayer = "OtherPlayer";
				public const string PlayerInfo = "PlayerInfo";
				/// <summary>
				/// SupplyProxy and HttpRequestProxy are the only values that contain the word
				/// Proxy, so their key text is the whole identifier rather than a bare feature word
				/// like Bag or Shop.
				/// </summary>
				public  const string SupplyProxy = "SupplyProxy";
				public  const string SkyHole = "SkyHole";
				public const string MessageNotify = "MessageNotify";
				public const string DungeonTower = "DungeonTower";
				public const string KingRush = "KingRush";
				public const string Zodiac = "Zodiac";
				public const string GodBless = "GodBless";
				public const string DynamicActivityTips = "DynamicActivityTips";
				public const string NetInfo = "NetInfo";
				public const string Exchange = "Exchange";
				public const string Treasure = "Treasure";
				public const string Achievement = "Achievement";
				public const string Growth = "Growth";
				public const string DailyActivity = "DailyActivity";
                /// <summary>
                /// Role_title, Send_flower and Red_packet keep their underscores and lower-case
                /// second words in the value too, unlike the PascalCase of most keys here.
                /// </summary>
                public const string Role_title = "Role_title";
                public const string Send_flower = "Send_flower";
				public const string MysteryShop = "MysteryShop";
                public const string Red_packet = "Red_packet";
                public const string Destiney = "Destiney";
                public const string Marry = "Marry";		//结婚公告
                public const string CoupleDungeon = "CoupleDungeon";		//夫妻副本
                public const string Weather = "Weather";		//天气
                public const string Welfare = "Welfare";		//福利
				public const string ServerActivity = "ServerActivity";	//服务器活动
                public const string LevelShop = "LevelShop";    //等级商店
                public const string SerActivityCost = "SerActivityCost";//服务器消费有礼
                public const string SerActivityLuckCoin = "SerActivityLuckCoin";//服务器活动幸运转盘
				public const string ShuXingDan = "ShuXingDan";	//属性丹
				public const string Charge = "Charge";	//充值
				public const string Setting = "Setting";	//系统设置
				public const string Medal = "Medal"; //勋章
				public const string CustomHead = "CustomHead";//自定义头像
				public const string FaQi = "FaQi"; //法器
                public const string Tools = "Tools"; //技能丢出道具功能
                public const string PhoneTools = "PhoneTools"; //工具功能
                public const string LimitBuy = "LimitBuy";//限时购买面板
                public const string Interaction = "Interaction";//互动面版
				public const string Honor = "Honor";
                public const string Purchase = "Purchase";//收购
                public const string RoleExterior = "RoleExterior";//外观

				public const string HttpRequestProxy="HttpRequestProxy";	//http请求
		}
}
