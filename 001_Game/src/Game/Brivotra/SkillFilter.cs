/*
 * Filters that narrow a skill list for a sprite. Each returns a new list and leaves its input
 * untouched, so SpriteSkillArm.GetSkillInfos can chain them. The ready, ready-by-type and hang-up
 * filters ask the sprite's skill-arm driver whether a skill is ready, and they drop passive
 * skills. The perform-id, career and type filters only compare fields of each skill info.
 */
using System;
using System.Collections.Generic;

namespace Game.Brivotra
{
    ///筛选是否 可以运用 的技能
    public class ReadySkillFilter : ISkillFilter
    {
        public ReadySkillFilter()
        {
        }

        public List<SpriteSkillInfo> FilterSkillList(NxSpriteObj objSprite, List<SpriteSkillInfo> listSkillInfo)
        {
            List<SpriteSkillInfo> listRetSkillInfo = new List<SpriteSkillInfo>();
            // The driver is fetched once per call. Because isValid is tested first, the driver is
            // only asked about valid skills, and the && chain stops at the first failed test.
            SpritePlayerSkillArmDriver driver = objSprite.driver<SpritePlayerSkillArmDriver>(DriverGroup.SkillArm);
            for (int i = 0; i < listSkillInfo.Count; ++i)
            {
                SpriteSkillInfo skillInfo = listSkillInfo[i];
                // Passive skills, marked SkillActionType.Passivity, are never returned, even when
                // they are ready.
                if (skillInfo.isValid && driver.IsSkillReady(skillInfo) && skillInfo.intSkillActionType != SkillActionType.Passivity)
                {
                    listRetSkillInfo.Add(skillInfo);
                }

            }
            // An empty input, or no passing skill, yields an empty list, never null.
            return listRetSkillInfo;
        }
    }

    ///筛选 技能类型 过滤器
    public class ReadySkillTypeFilter : ISkillFilter
    {
        int m_intType;

        public ReadySkillTypeFilter(int intType)
        {
            m_intType = intType;
        }

        public List<SpriteSkillInfo> FilterSkillList(NxSpriteObj objSprite, List<SpriteSkillInfo> listSkillInfo)
        {
            List<SpriteSkillInfo> listRetSkillInfo = new List<SpriteSkillInfo>();
            SpritePlayerSkillArmDriver driver = objSprite.driver<SpritePlayerSkillArmDriver>(DriverGroup.SkillArm);
            for (int i = 0; i < listSkillInfo.Count; ++i)
            {
                SpriteSkillInfo skillInfo = listSkillInfo[i];
                // The cheaper type comparison runs before the driver's readiness check.
                if (skillInfo.isValid && m_intType == skillInfo.intSkillType && driver.IsSkillReady(skillInfo) && skillInfo.intSkillActionType != SkillActionType.Passivity)
                {
                    listRetSkillInfo.Add(skillInfo);
                }

            }
            return listRetSkillInfo;
        }
    }

    ///筛选托管 技能过滤器
    public class HangUpSkillFilter : ISkillFilter
    {
        public HangUpSkillFilter()
        {

        }

        public List<SpriteSkillInfo> FilterSkillList(NxSpriteObj objSprite, List<SpriteSkillInfo> listSkillInfo)
        {
            List<SpriteSkillInfo> listRetSkillInfo = new List<SpriteSkillInfo>();
            SpritePlayerSkillArmDriver driver = objSprite.driver<SpritePlayerSkillArmDriver>(DriverGroup.SkillArm);

            for (int i = 0; i < listSkillInfo.Count; ++i)
            {
                SpriteSkillInfo skillInfo = listSkillInfo[i];
                // Only skills marked with bHangup can pass, on top of the same ready and
                // non-passive rules as ReadySkillFilter.
                if (skillInfo.isValid && skillInfo.bHangup && driver.IsSkillReady(skillInfo) && skillInfo.intSkillActionType != SkillActionType.Passivity)
                {
                    listRetSkillInfo.Add(skillInfo);
                }

            }
            return listRetSkillInfo;
        }
    }

    ///筛选 技能过滤器 
    public class PerfromIdSkillFilter : ISkillFilter
    {
        int m_intPerfromId;
        public PerfromIdSkillFilter(int intPerfromId)
        {
            m_intPerfromId = intPerfromId;
        }

        /// <summary>
        /// This filter does not use the driver or objSprite. Every valid skill with a matching
        /// perform id is kept, so more than one may be returned.
        /// </summary>
        public List<SpriteSkillInfo> FilterSkillList(NxSpriteObj objSprite, List<SpriteSkillInfo> listSkillInfo)
        {
            List<SpriteSkillInfo> listRetSkillInfo = new List<SpriteSkillInfo>();
            for (int i = 0; i < listSkillInfo.Count; ++i)
            {
                SpriteSkillInfo skillInfo = listSkillInfo[i];
                if (skillInfo.isValid && m_intPerfromId == skillInfo.intPerformId)
                {
                    listRetSkillInfo.Add(skillInfo);
                }

            }
            return listRetSkillInfo;
        }
    }

    /// 筛选出 职业 相关的技能
    public class CareerSkillFilter : ISkillFilter
    {
        private int intCareer;
        /// <summary>
        /// The career is fixed at construction; filtering by another career needs a new instance.
        /// </summary>
        public CareerSkillFilter(int career)
        {
            intCareer = career;
        }

        public List<SpriteSkillInfo> FilterSkillList(NxSpriteObj objSprite, List<SpriteSkillInfo> listSkillInfo)
        {
            List<SpriteSkillInfo> res = new List<SpriteSkillInfo>();
            for (int i = 0; i < listSkillInfo.Count; ++i)
            {
                SpriteSkillInfo info = listSkillInfo[i];
                // No validity check is made here, so invalid skills of the career are kept too.
                if (intCareer == info.intCareer) res.Add(info);
            }

            return res;
        }
    }

    /// 筛选技能类型 
    public class TypeSkillFilter : ISkillFilter
    {
        private int intSkillType;

        public TypeSkillFilter(int Type)
        {
            intSkillType = Type;
        }

        public List<SpriteSkillInfo> FilterSkillList(NxSpriteObj objSprite, List<SpriteSkillInfo> listSkillInfo)
        {
            List<SpriteSkillInfo> res = new List<SpriteSkillInfo>();
            for (int i = 0; i < listSkillInfo.Count; ++i)
            {
                SpriteSkillInfo info = listSkillInfo[i];
                // Validity is judged by level here, regardless of isValid. A skill of the right
                // type at level 0 is dropped; at level 1 or more it is kept.
                if (info.intSkillType == intSkillType && info.intSkillLv > 0) res.Add(info);
            }

            return res;
        }
    }


     
}
