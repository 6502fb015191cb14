/*
 * A singleton dispatch table that lets Lua write settings on a sprite by integer key. Each public
 * constant names a slot in m_arrCommand, and Init binds handler methods to fifteen of the eighteen
 * slots. Set looks up a key, wraps its params in LuaElements, runs the handler and drops its
 * result. Handlers fetch the relevant logic or driver from the sprite and do nothing when that
 * part is absent. A setting aimed at a sprite without, say, a skill driver is silently skipped.
 */
using LuaInterface;
using Game.Brivotra;

namespace Game.Brivotra
{
    public class LuaSpriteSetOption
    {
        public delegate object OnSpriteSetOption(NxSpriteObj objSprite, LuaElements args);

        public const int SetMovePosSpeed = 0;
        public const int SetMoveTurnSpeed = 1;
        public const int SetCareer = 2;
        public const int SetSex = 3;
        public const int SetJoyVec = 4;
        public const int SetServerUID = 5;
        public const int SetSkillInfos = 6;
        public const int SetConfigId = 7;
        public const int SetSceneId = 8;
        public const int SetPerformType = 9;
        public const int SetRecordFightRobot = 10;
        public const int AddSkillInfo = 11;
        public const int RemoveSkillInfo = 12;
        public const int SetSkillCDTime = 13;
        public const int SetSpritesCullNum = 14;

        /// <summary>
        /// Slots 15 to 17 are allocated but have no handler, so Set on those keys does nothing.
        /// </summary>
        private const int Length = 18;

        private static OnSpriteSetOption[] m_arrCommand;

        private static LuaSpriteSetOption m_instance = new LuaSpriteSetOption();
        private LuaSpriteSetOption()
        {
            m_arrCommand = new OnSpriteSetOption[Length];

            Init();
        }

        public static LuaSpriteSetOption Instance
        {
            get { return m_instance; }
        }

        private void RegOption(int intcommand, OnSpriteSetOption call)
        {
            m_arrCommand[intcommand] = call;
        }

        private void Init()
        {
            RegOption(SetMovePosSpeed, OnSetMovePosSpeed);
            RegOption(SetMoveTurnSpeed, OnSetMoveTurnSpeed);

            RegOption(SetCareer, OnSetCareer);
            RegOption(SetSex, OnSetSex);
            RegOption(SetJoyVec, OnSetJoyVec);
            RegOption(SetServerUID, OnSetServerUID);
            RegOption(SetSkillInfos, OnSetSkillInfos);

            RegOption(AddSkillInfo, OnAddSkillInfo);
            RegOption(RemoveSkillInfo, OnRemoveSkillInfo);
            RegOption(SetSkillCDTime, OnSetSkillCDTime);

            RegOption(SetConfigId, OnSetConfigId);

            RegOption(SetSceneId, OnSetSceneId);

            RegOption(SetPerformType, OnSetPerformType);

            RegOption(SetRecordFightRobot, OnRecordFightRobot);

            RegOption(SetSpritesCullNum, OnSetSpritesCullNum);
        }

        /// <summary>
        /// Keys outside 0 to 17 index past the array and throw, while empty slots do nothing.
        /// Handler return values are discarded, so a caller cannot tell whether a setting took
        /// effect.
        /// </summary>
        public void Set(NxSpriteObj objSprite, int key, params object[] args)
        {
            if (m_arrCommand[key] != null)
            {
                m_arrCommand[key](objSprite, new LuaElements(args));
            }
        }

        /// <summary>
        /// Only the two speed handlers return false when the move logic is missing; the others
        /// return true regardless, though Set discards both results.
        /// </summary>
        private object OnSetMovePosSpeed(NxSpriteObj objSprite, LuaElements args)
        {
            SpriteMoveLogic logic = objSprite.logic<SpriteMoveLogic>(LogicGroup.Move);
            if (logic != null)
            {
                float speed = args.GetArg<float>(0, null);
                logic.m_Active.fltPosSpeed = speed;
                return true;
            }
            return false;
        }

        private object OnSetMoveTurnSpeed(NxSpriteObj objSprite, LuaElements args)
        {
            SpriteMoveLogic logic = objSprite.logic<SpriteMoveLogic>(LogicGroup.Move);
            if (logic != null)
            {
                float speed = args.GetArg<float>(0, null);
                logic.m_Active.fltTrunSpeed = speed;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Each view-property setter writes one field on the view logic's property object and
        /// leaves any reaction to that change to the view logic.
        /// </summary>
        private object OnSetCareer(NxSpriteObj objSprite, LuaElements args)
        {
            SpriteViewLogic viewLogic = objSprite.logic<SpriteViewLogic>(LogicGroup.View);
            if (viewLogic != null)
            {
                viewLogic.property.intCareer = args.GetArg<int>(0, null);
            }
            return true;
        }

        private object OnSetSex(NxSpriteObj objSprite, LuaElements args)
        {
            SpriteViewLogic viewLogic = objSprite.logic<SpriteViewLogic>(LogicGroup.View);
            if (viewLogic != null)
            {
                viewLogic.property.intSex = args.GetArg<int>(0, null);
            }
            return true;
        }

        /// <summary>
        /// Argument 0 is read as a Vector2, with Vector2.zero passed as GetArg's second argument.
        /// </summary>
        private object OnSetJoyVec(NxSpriteObj objSprite, LuaElements args)
        {
            SpriteMoveLogic logic = objSprite.logic<SpriteMoveLogic>(LogicGroup.Move);
            if (logic != null)
            {
				logic.m_Active.vecJoyHeader = args.GetArg<UnityEngine.Vector2>(0, UnityEngine.Vector2.zero);
            }
            return true;
        }

        private object OnSetServerUID(NxSpriteObj objSprite, LuaElements args)
        {
            SpriteViewLogic viewLogic = objSprite.logic<SpriteViewLogic>(LogicGroup.View);
            if (viewLogic != null)
            {
                viewLogic.property.intServerUID = args.GetArg<int>(0, null);
            }
            return true;
        }

        /// <summary>
        /// Hands the whole Lua table at argument 0 to the skill driver; SetLuaSkillInfos decides
        /// what its entries mean.
        /// </summary>
        private object OnSetSkillInfos(NxSpriteObj objSprite, LuaElements args)
        {
            SpritePlayerSkillArmDriver driver = objSprite.driver<SpritePlayerSkillArmDriver>(DriverGroup.SkillArm);
            if (driver != null)
            {
                LuaTable skillInfos = args.GetArg<LuaTable>(0, null);
                driver.SetLuaSkillInfos(skillInfos);
            }
            return true;
        }

        /// <summary>
        /// Arguments are (key, skillId). Removal and the cooldown setter look skills up by the same
        /// key.
        /// </summary>
        private object OnAddSkillInfo(NxSpriteObj objSprite, LuaElements args)
        {
            SpritePlayerSkillArmDriver driver = objSprite.driver<SpritePlayerSkillArmDriver>(DriverGroup.SkillArm);
            if (driver != null)
            {
                int key = args.GetArg<int>(0, null);
                int skillId = args.GetArg<int>(1, null);
                driver.AddSkillInfo(key, skillId);
            }
            return true;
        }

        private object OnRemoveSkillInfo(NxSpriteObj objSprite, LuaElements args)
        {
            SpritePlayerSkillArmDriver driver = objSprite.driver<SpritePlayerSkillArmDriver>(DriverGroup.SkillArm);
            if (driver != null)
            {
                int key = args.GetArg<int>(0, null);
                driver.RemoveSkillInfo(key);
            }
            return true;
        }

        /// <summary>
        /// Arguments are (key, cdTime, processType), and processType is read with 1 passed as
        /// GetArg's second argument. The cooldown is applied only when the driver has an info for
        /// key and cdTime is above zero. For example, cdTime 0 or -2 leaves the skill untouched.
        /// </summary>
        private object OnSetSkillCDTime(NxSpriteObj objSprite, LuaElements args)
        {
            SpritePlayerSkillArmDriver driver = objSprite.driver<SpritePlayerSkillArmDriver>(DriverGroup.SkillArm);
            if (driver != null)
            {
                int key = args.GetArg<int>(0, null);
                float cdTime = args.GetArg<float>(1, null);
                int processType = args.GetArg<int>(2, 1);
                SpriteSkillInfo skillInfo = driver.GetSkillInfo(key);
                if (skillInfo != null && cdTime > 0.0f)
                {
                    skillInfo.SetSkillCD(processType, cdTime);
                }
            }
            return true;
        }

        private object OnSetConfigId(NxSpriteObj objSprite, LuaElements args)
        {
            SpriteViewLogic viewLogic = objSprite.logic<SpriteViewLogic>(LogicGroup.View);
            if (viewLogic != null)
            {
                viewLogic.property.intConfigId = args.GetArg<int>(0, null);
            }
            return true;
        }

        private object OnSetSceneId(NxSpriteObj objSprite, LuaElements args)
        {
            SpriteViewLogic viewLogic = objSprite.logic<SpriteViewLogic>(LogicGroup.View);
            if (viewLogic != null)
            {
                viewLogic.property.intSceneId = args.GetArg<int>(0, null);
            }
            return true;
        }

        private object OnSetPerformType(NxSpriteObj objSprite, LuaElements args)
        {
            SpriteViewLogic viewLogic = objSprite.logic<SpriteViewLogic>(LogicGroup.View);
            if (viewLogic != null)
            {
                viewLogic.property.bIsPerformType = args.GetArg<bool>(0, false);
            }
            return true;
        }

        /// <summary>
        /// The SetRecordFightRobot slot routes here. Argument 0 is read as a bool, with false
        /// passed as GetArg's second argument.
        /// </summary>
        private object OnRecordFightRobot(NxSpriteObj objSprite, LuaElements args)
        {
            SpritePlayerRobotDriver driver = objSprite.driver<SpritePlayerRobotDriver>(DriverGroup.Robot);
            if (driver != null)
            {
                driver.bRecordFight = args.GetArg<bool>(0, false);
            }
            return true;
        }

        /// <summary>
        /// Argument 0 chooses the mode. When it is true, arguments 1 to 3 set the player, monster
        /// and NPC limits in that order, e.g. (true, 20, 30, 10). When it is false, the defaults
        /// are restored and any further arguments are ignored.
        /// </summary>
        private object OnSetSpritesCullNum(NxSpriteObj objSprite, LuaElements args)
        {
            PlayerQualityLogic qualityLogic = objSprite.logic<PlayerQualityLogic>(LogicGroup.Quality);
            if (qualityLogic != null)
            {
                bool bCustom = args.GetArg<bool>(0, null);
                qualityLogic.bCustom = bCustom;
                if (bCustom)
                {
                    qualityLogic.intLimitPlayer = args.GetArg<int>(1, null);
                    qualityLogic.intLimitMonster = args.GetArg<int>(2, null);
                    qualityLogic.intLimitNpc = args.GetArg<int>(3, null);
                }
                else
                {
                    qualityLogic.SetQualityDefaultCullNum();
                }
            }
            return true;
        }
    }
}
