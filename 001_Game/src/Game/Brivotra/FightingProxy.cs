/*
 * Registers as the "Fight" proxy, loads the skill table into SkillDataManager, and forwards combat
 * actions as named requests whose arguments are positional object arrays. The config count is one
 * because OnLoadConfig adds exactly one step, whether or not the table deserializes.
 */
using System.Collections.Generic;
using LuaInterface;
using PureMVC.Patterns;
using UnityEngine;

namespace Game.Brivotra
{
    public class FightingNameDef
    {
        public const string FightShow = "FightShow";
    }

    public class FightingProxy : SerializeProxy
    {
        public FightingProxy() : base("Fight")
        {
            intAllConfigCount = 1;
        }

        public void Init()
        {
            Request("InitProto",new object[]{});
        }

        public void Clear()
        {
            Request("DeleteProto",new object[]{});
        }

        protected override void OnLoadConfig()
        {
            // 技能表信息
            UnSerialize<SkillDataConfig>("data_skill", (object seriObj) =>
            {
                SkillDataConfig skillConfig = seriObj as SkillDataConfig;
                // 处理技能表信息
                if (skillConfig != null)
                {
                    SkillDataManager.Instance.InitConfigs(skillConfig);
                }
                intHasLoadedConfigNum += 1;
            }, "Config/proxy/", false);
        }

        // 技能释放
        public void Send20000(float posHostX, float posHostY,float headerHostX,float headerHostY,float posTargetX, float posTargetY,float headerTargetX,float headerTargetY,int intPerfrom, int intPhase, float radius)
        {
            // The argument order is fixed: host position and heading, target position and heading,
            // then perform id, phase and radius.
            Request("Send20000",
                new object[] { posHostX, posHostY,headerHostX, headerHostY, posTargetX, posTargetY, headerTargetX, headerTargetY, intPerfrom, intPhase, radius });
        }

        //技能受击
        public void Send20001(int intPerfromId, int intPhase, NxSpriteObj[] listSprite)
        {
            // Only sprites with a valid Lua counterpart in the current map are sent; the rest are
            // dropped, so the array can be shorter than listSprite or empty.
            List<LuaSpriteObj> listLuaSprite = new List<LuaSpriteObj>();
            for (int i = 0; i < listSprite.Length; i++)
            {
                LuaSpriteObj luaSpriteObj = SceneManager.Instance.luaMapObj.GetLuaSpriteObj(listSprite[i]);
                if (luaSpriteObj != null && luaSpriteObj.valid)
                {
                    listLuaSprite.Add(luaSpriteObj);
                }
            }
            Request("Send20001",
                new object[] { intPerfromId, intPhase, listLuaSprite.ToArray() });
        }
        //怪物攻击玩家
        public void Send20003(int intMon, int intPerform, byte btPhase)
        {
            Request("Send20003",
                new object[] { intMon, intPerform, btPhase });
        }

        public void Send20006(int intPerfrom)
        {
            Request("Send20006",
                new object[] { intPerfrom });
        }
        public void Send20008(int intMonId, int intMonType, int bFlag)
        {
            Request("Send20008",
                new object[] { intMonId, intMonType, bFlag });
        }
        public void Send45001(byte btType, int id, int x, int y)
        {
            Request("Send45001",
                new object[] { btType, id, x, y });
        }
    }
}
