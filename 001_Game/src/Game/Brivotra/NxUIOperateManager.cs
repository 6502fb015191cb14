using UnityEngine;
using System.Collections.Generic;
using JsonData = System.Collections.Generic.Dictionary<string, object>;
using LuaInterface;

namespace Game.Brivotra
{
    public class ModulesViewDef
    {
        /// <summary>
        /// 宠物
        /// </summary>
        public const int Pet = 1;
        /// <summary>
        /// 坐骑
        /// </summary>
        public const int Mount = 2;
        /// <summary>
        /// 仙法
        /// </summary>
        public const int Magic = 3;
        /// <summary>
        /// 锻造
        /// </summary>
        public const int Forging = 4;
        /// <summary>
        /// 图鉴
        /// </summary>
        public const int Handbook = 5;
        /// <summary>
        /// 心法
        /// </summary>
        public const int Xinfa = 6;
        /// <summary>
        /// 聊天
        /// </summary>
        public const int Chat = 7;
        /// <summary>
        /// 赠送花朵
        /// </summary>
        public const int SendFlower = 9;
        /// <summary>
        /// 帮派
        /// </summary>
        public const int Guild = 10;
        /// <summary>
        /// 副本
        /// </summary>
        public const int Dungeon = 11;
        /// <summary>
        /// 社交
        /// </summary>
        public const int Social = 12;
        /// <summary>
        /// 队伍
        /// </summary>
        public const int Team = 13;
        /// <summary>
        /// 日常
        /// </summary>
        public const int Daily = 14;
        /// <summary>
        /// 十二星座
        /// </summary>
        public const int Zodiac = 15;
        /// <summary>
        /// 市场
        /// </summary>
        public const int Market = 16;
        /// <summary>
        /// VIP
        /// </summary>
        public const int Vip = 17;
        /// <summary>
        /// 系统活动
        /// </summary>
        public const int ServerActivity = 18;
        /// <summary>
        /// 首冲
        /// </summary>
        public const int FirstCharge = 20;
        /// <summary>
        /// 藏宝阁
        /// </summary>
        public const int Treasure = 21;
        /// <summary>
        /// 排行
        /// </summary>
        public const int Rank = 22;
        /// <summary>
        /// 天坑
        /// </summary>
        public const int SkyHole = 23;
        /// <summary>
        /// 异界BOSS
        /// </summary>
        public const int WorldBoss = 24;
        /// <summary>
        /// 黄金BOSS
        /// </summary>
        public const int GoldBoss = 25;
        /// <summary>
        /// 商城入口
        /// </summary>
        public const int ShopRoot = 26;
        /// <summary>
        /// 动态活动弹出框
        /// </summary>
        public const int DynamicActivityTips = 27;
        /// <summary>
        /// 任务
        /// </summary>
        public const int Task = 28;
        /// <summary>
        /// 派对
        /// </summary>
        public const int RankContest = 29;
        /// <summary>
        /// 交易行
        /// </summary>
        public const int MysteryShop = 30;
        /// <summary>
        /// 补给
        /// </summary>
        public const int Supply = 31;
        /// <summary>
        /// 法器
        /// </summary>
        public const int Faqi = 32;
        /// <summary>
        /// 时装
        /// </summary>
        public const int RoleExterior = 33;
        /// <summary>
        /// 角色属性
        /// </summary>
        public const int RoleCommon = 34;
        /// <summary>
        /// 商城商店
        /// </summary>
        public const int ShopShop = 35;
        /// <summary>
        /// 商城兑换
        /// </summary>
        public const int ShopExchange = 36;
        /// <summary>
        /// 仙缘
        /// </summary>
        public const int Xianyuan = 37;
        /// <summary>
        /// 福利
        /// </summary>
        public const int Welfare = 38;
        /// <summary>
        /// 充值
        /// </summary>
        public const int Charge = 39;
        /// <summary>
        /// 属性丹
        /// </summary>
        public const int ShuXingDan = 40;
        /// <summary>
        /// 其他玩家操作
        /// </summary>
        public const int OtherPlayerOption = 41;
        /// <summary>
        /// 购买金币
        /// </summary>
        public const int PurchaseCoin = 42;
        /// <summary>
        /// 申请攻城
        /// </summary>
        public const int AttackCityApply = 43;
        /// <summary>
        /// 法阵
        /// </summary>
        public const int Furnace = 44;
        /// <summary>
        /// 离线情况下的其他玩家操作
        /// </summary>
        public const int OtherPlayerOptionOffline = 45;
        /// <summary>
        /// 邮箱
        /// </summary>
        public const int Mail = 46;
        /// <summary>
        /// 好友
        /// </summary>
        public const int Friend = 47;
        /// <summary>
        /// 轮回倒计时
        /// </summary>
        public const int CountDownReborn = 48;
        /// <summary>
        /// 玩家详细信息
        /// </summary>
        public const int PlayerInfo = 49;
        /// <summary>
        /// 嘉年华
        /// </summary>
        public const int Carnival = 50;
        /// <summary>
        /// 红包
        /// </summary>
        public const int RedPacket = 51;
        /// <summary>
        /// 铭文
        /// </summary>
        public const int Honor = 52;
        /// <summary>
        /// buffTips
        /// </summary>
        public const int BufferTips = 53;
        /// <summary>
        /// 天兵
        /// </summary>
        public const int DivineTroops = 54;
        /// <summary>
        /// 接对方花朵
        /// </summary>
        public const int ReceiveFlower = 55;
        /// <summary>
        /// 查看大头贴
        /// </summary>
        public const int Photo = 56;
        /// <summary>
        /// 等级商店
        /// </summary>
        public const int LevelShop = 57;
        /// <summary>
        /// 竞技场
        /// </summary>
        public const int Arena = 58;
        /// <summary>
        /// 结婚
        /// </summary>
        public const int Marry = 59;
        /// <summary>
        /// 仙翼
        /// </summary>
        public const int Wing = 60;
        /// <summary>
        /// 勋章
        /// </summary>
        public const int Medal = 61;
        /// <summary>
        /// 修炼
        /// </summary>
        public const int Practice = 62;
        /// <summary>
        /// 天阙
        /// </summary>
        public const int SkyPavilion = 63;
        /// <summary>
        /// 助战
        /// </summary>
        public const int PowerAssistant = 64;
        /// <summary>
        /// 跨服段位
        /// </summary>
        public const int KfDan = 65;
        /// <summary>
        /// 兼容旧的ComAlert
        /// </summary>
        public const int ComAlert = 66;

        /// <summary>
        /// 兼容旧的CommMSG
        /// </summary>
        public const int ComMSG = 90;
    }

    /// <summary>
    /// Routes module numbers to screen openers: C# handlers registered here first, otherwise the
    /// Lua function UIOperationOpenView.
    /// </summary>
    public class NxUIOperateManager
    {
        static NxUIOperateManager m_instance = null;
        Dictionary<int, OnDealOperation> m_dicOperation = new Dictionary<int, OnDealOperation>();

        public static NxUIOperateManager Instance
        {
            get
            {
                // Lazy singleton without locking; it assumes use from the main thread only.
                if (null == m_instance) { m_instance = new NxUIOperateManager(); }
                return m_instance;
            }
        }

        public NxUIOperateManager()
        {
            // Daily and RoleCommon are registered with empty handlers, so those numbers never
            // reach Lua and opening them does nothing.
            ResigestOperation(ModulesViewDef.Daily, OnDaily);

            ResigestOperation(ModulesViewDef.Treasure, OnTreasure);
            ResigestOperation(ModulesViewDef.SkyHole, OnSkyHole);
            ResigestOperation(ModulesViewDef.RankContest, OnRankContest);

            ResigestOperation(ModulesViewDef.RoleCommon, OnRoleCommon);

            ResigestOperation(ModulesViewDef.Vip, OnVip);
            ResigestOperation(ModulesViewDef.PurchaseCoin, OnPurchaseCoin);

            ResigestOperation(ModulesViewDef.Medal, OnMedal);
        }

        /// <summary>
        /// 打开界面
        /// </summary>
        /// <param name="intKey">Module类别枚举</param>
        /// <param name="args">参数列表</param>
        public bool OpenView(int intKey, params object[] args)
        {
            if (m_dicOperation.ContainsKey(intKey))
            {
                m_dicOperation[intKey].Invoke(args);
                return true;
            }
            else if (null != LuaManager.Instance)
            {
                object[] objs = LuaManager.Instance.CallFunction("UIOperationOpenView", intKey, args);
                // Assumes the Lua function returns at least one value and that the first is a
                // bool; otherwise the cast or the index throws.
                return (bool)objs[0];
            }

            return false;
        }

        /// <summary>
        /// Same routing as OpenView, but it takes an explicit array, so callers such as Lua can
        /// pass args without params expansion.
        /// </summary>
        public bool SpecialOpenView(int intKey, object[] args)
        {
            if (m_dicOperation.ContainsKey(intKey))
            {
                m_dicOperation[intKey].Invoke(args);
                return true;
            }
            else if (null != LuaManager.Instance)
            {
                object[] objs = LuaManager.Instance.CallFunction("UIOperationOpenView", intKey, args);
                return (bool)objs[0];
            }

            return false;
        }

        /// <summary>
        /// First registration wins; a later one for the same key is ignored silently instead of
        /// throwing.
        /// </summary>
        public void  ResigestOperation(int intKey,OnDealOperation operation)
        {
            if (!m_dicOperation.ContainsKey(intKey))
                m_dicOperation.Add(intKey, operation);
        }

        private bool IsModuleOpen(int intOpenLv)
        {
            // A missing stLv counts as 0, so every module with a required level above 0 is
            // reported as locked.
            if (RoleInfoModel.Instance.roleBasicInfo.Get<int>("stLv", 0) < intOpenLv)
            {
                MSG.Instance.Show(string.Format("Lv. {0} not reached", intOpenLv));
                return false;
            }
            return true;
        }
        
        private void OnRoleCommon(params object[] obj)
        {
        }

        private void OnDaily(params object[] obj)
        {
        }

        private void OnTreasure(params object[] obj)
        {
            NxLayout.Instance.OpenWidget(NxUIWidgetNameDef.TreasureWidget);
        }
        
        private void OnSkyHole(params object[] obj)
        {
            NxLayout.Instance.OpenWidget(NxUIWidgetNameDef.SkyHoleWidget);
        }

        private void OnRankContest(params object[] obj)
        {
            NxLayout.Instance.OpenWidget(NxUIWidgetNameDef.RankPvpView);
        }
        
        private void OnVip(params object[] obj)
        {
            NxLayout.Instance.OpenWidget(NxUIWidgetNameDef.VipWidget);
        }

        private void OnPurchaseCoin(params object[] obj)
        {
            NxLayout.Instance.OpenWidget("PurchaseGoldView");
        }

        private void OnMedal(params object[] obj)
        {
            NxLayout.Instance.OpenWidget(NxUIWidgetNameDef.MedalView);
        }
    }
}
