/*
 * Holds the string names that proxies and mediators are registered and looked up by, and wraps the
 * PureMVC Facade singleton so the rest of the game reaches it through one lazily created
 * AppFacade. Init builds the startup set of proxies and mediators, registering some through this
 * class's wrappers and others directly on Facade.Instance; both routes end in the same PureMVC
 * facade. Later code fetches those objects by name, for example ChatVoiceManager retrieving the
 * chat voice proxy under ChatVoice. A name used for a lookup must therefore match the name the
 * object was constructed with. Init has to run before any such lookup, or the lookup finds
 * nothing.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using UnityEngine;

namespace Game.Brivotra
{
    public class AppFacade
    {
        /// <summary>
        /// Name constants used as registration and lookup keys; ChatVoice, for instance, is the
        /// name ChatVoiceProxy passes to its base constructor and the key ChatVoiceManager
        /// retrieves it by.
        /// </summary>
        public const string ROLEINFO = "RoleInfo";
        public const string LOGIN = "Login";
        public const string Charge = "Charge";
        //--------聊天
        public const string CHAT = "chat";
        public const string ChatVoice = "ChatVoice";

        //---------场景相关//
        public const string MAINMENU = "MainMenu";
        public const string SCENE = "Scene";
        public const string SINGLE = "single";
        public const string CHEAT = "Cheat";
        public const string Bag = "Bag";
        public const string Task = "Task";
        public const string HangUp = "HangUp";
        public const string Convey = "Convey";
        public const string LingZhuTask = "LingZhuTask";
        public const string RealmTask = "RealmTask";
        public const string GuildTask = "GuildTask";
        public const string TimingTask = "TimingTask";
        public const string MissionTask = "MissionTask";
        public const string Skill = "Skill";
        public const string Loading = "Loading";
        public const string Npc = "Npc";
        public const string Dungeon = "Dungeon";
        public const string DungeonJq = "DungeonJq";
        public const string DungeonJl = "DungeonJl";
        public const string DungeonTeam = "DungeonTeam";
        public const string DungeonTower = "DungeonTower";
        public const string DungeonPvp = "DungeonPvp";
        public const string DungeonPass = "DungeonPass";
        public const string DungeonTravel = "DungeonTravel";
        public const string DungeonCollect = "DungeonCollect";
        public const string KingRush = "KingRush";
        public const string DungeonGuildBattle = "DungeonGuildBattle";
        public const string Fight = "Fight";
        public const string Mount = "Mount";
        public const string Fashion = "Fashion";
        public const string Wing = "Wing";
        public const string RoleProperty = "RoleProperty";
        public const string Team = "Team";
        public const string Friend = "Friend";
        public const string Mail = "Mail";
        public const string Forging = "Forging";
        public const string Xinfa = "Xinfa";
        public const string Box = "Box";
        public const string Pet = "Pet";
        public const string Shop = "Shop";
        public const string Furnace = "Furnace";
        public const string Map = "Map";
        public const string Rank = "Rank";
        public const string Vip = "Vip";
        public const string Market = "Market";
        public const string MagicTreasure = "MagicTreasure";
        //--------仙盟----
        public const string Guild = "Guild";
        public const string Handbook = "Handbook";
        public const string Drama = "Drama";
        //--------活动----
        public const string RankContest = "RankContest";
        public const string OneContest = "OneContest";
        public const string Newbie = "Newbie";
        public const string Master = "Master";
        //------客户端错误提示------
        public const string ClientError = "ClientError";
        //-----十二星座------------
        public const string Zodiac = "Zodiac";
        //-----新活动------------
        public const string DailyActivity = "DailyActivity";
        public const string Role_title = "Role_title";
        public const string Destiny = "Destiny";
        public const string LimitBuy = "LimitBuy";
        public const string Equip = "Equip";
        public const string LuckCat = "LuckCat";
        //-----键盘系统------------
        public const string KeyBoard = "KeyBoard";
        //-----天妖之门------------
        public const string MonsterFeed = "MonsterFeed";

        public const string Carnival = "Carnival";


        /// <summary>
        /// Backing field for Instance; it stays null until the first read of Instance creates the
        /// object.
        /// </summary>
        private static AppFacade mInstance;

        public static AppFacade Instance
        {
            get
            {
                // Created on first access; every later read returns the same object.
                if (mInstance == null)
                {
                    mInstance = new AppFacade();
                }
                return mInstance;
            }
        }



        /// <summary>
        /// Registers the startup proxies and mediators. Call it once at startup, before any
        /// RetrieveProxy call by these names; until then such lookups return null.
        /// </summary>
        public void Init()
        {
            NxUIDefine define = new NxUIDefine();
            // app is Facade.Instance itself, so calls on app and calls through this class's
            // RegisterProxy and RegisterMediator wrappers reach the same facade.
            IFacade app = Facade.Instance;
            RegisterMediator(new LoginMediator());

            RegisterProxy(new LoginProxy());
            RegisterProxy(new RoleInfoProxy());
            //-------聊天
            app.RegisterProxy(new ChatVoiceProxy());

            //----------场景相关
            app.RegisterMediator(new SceneMediator());
            app.RegisterProxy(new LoginSceneProxy());
            app.RegisterProxy(new TerrainProxy());
            // The weather proxy is a plain BaseProxy, told apart from the others only by the name
            // it is given from AppProxyName.
            app.RegisterProxy(new BaseProxy(AppProxyName.Weather));

            RegisterMediator(new CheatMediator());
            app.RegisterProxy(new CheatProxy());

            RegisterProxy(new FightingProxy());
            app.RegisterProxy(new ActiveProxy());
            app.RegisterProxy(new MountProxy());
            app.RegisterMediator(new MountMediator());
            app.RegisterProxy(new MapActiveProxy());

            //------声音
            app.RegisterProxy(new SoundProxy());

            //------语音
            app.RegisterProxy(new ToolsProxy());

            //-------客户端错误提示
            app.RegisterProxy(new ClientErrorProxy());
            app.RegisterMediator(new ClientErrorMediator());

            app.RegisterProxy(new SettingProxy());
            app.RegisterMediator(new SettingMediator());
            //------本地调用
            app.RegisterProxy(new PhoneToolsProxy());

            app.RegisterProxy(new CustomHeadProxy());

            app.RegisterProxy(new ChargeProxy());
            app.RegisterProxy(new HttpRequstProxy());

            //------Lua调用
            app.RegisterProxy(new LuaProxy());
            app.RegisterMediator(new LuaMediator());
        }

        public void Remove()
        {

        }

        /// <summary>
        /// Forwards to the PureMVC facade; the proxy's own name becomes the key that later lookups
        /// and removals use.
        /// </summary>
        public void RegisterProxy(BaseProxy proxy)
        {
            Facade.Instance.RegisterProxy(proxy);
        }

        /// <summary>
        /// Uses an as-cast, so both a missing proxy and one that is not a BaseProxy come back as
        /// null.
        /// </summary>
        public BaseProxy RetrieveProxy(string strProxyName)
        {
            return Facade.Instance.RetrieveProxy(strProxyName) as BaseProxy;
        }

        /// <summary>
        /// Uses a direct cast: a registered proxy of another type throws InvalidCastException,
        /// while a missing one gives null.
        /// </summary>
        public T RetrieveProxy<T>(string strProxyName) where T : BaseProxy
        {
            return (T)Facade.Instance.RetrieveProxy(strProxyName);
        }

        public void UnRegisterProxy(string strProxyName)
        {
            // Removal goes ahead only when the name resolves to a BaseProxy; any other
            // registration under that name is left in place.
            BaseProxy theProxy = RetrieveProxy(strProxyName);
            if (theProxy != null)
                Facade.Instance.RemoveProxy(strProxyName);
        }

        public void RegisterMediator(BaseMediator mediator)
        {
            Facade.Instance.RegisterMediator(mediator);
        }

        public void RemoveMediator(string strName)
        {
            Facade.Instance.RemoveMediator(strName);
        }

        /// <summary>
        /// body and typename default to null, so a notification can be sent with only its name.
        /// </summary>
        public void SendNotification(string strNotifaction, object body = null, string typename = null)
        {
            Facade.Instance.SendNotification(strNotifaction, body, typename);
        }

    }
}
