/*
 * Builds skill runtime objects from the skill perform configuration held by SkillDataManager,
 * looked up by perform id and a 1-based phase id. CreateRange and CreateAgentRange turn a phase's
 * range entries into hit-range performs, most of them paired with a region shape, and wrap them in
 * one CombinRangePerfrom. CreateActorPhase turns a phase's action entries into a
 * SpritePhasePerfrom. Entries are matched against the string and integer constants of the skill
 * description classes, and entries of an unknown type are skipped. A missing config, or a phase id
 * above the phase count, gives an empty result.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Game.Brivotra
{
    public class PerformFactory
    {
        /// 创建技能范围
        public static CombinRangePerfrom CreateRange(int intPerformId, int intPhaseId, cbOnRange cbRange, bool bRole = false)
        {
            // A null config for the perform id is handled by the check below, which then yields an
            // empty range.
            SkillPerformConfigVo skillPerformMVo = SkillDataManager.Instance.GetSkillPerformConfig(intPerformId);
            List<CSpriteRangePerfrom> listRangePerform = new List<CSpriteRangePerfrom>();
            // The phase id is 1-based and is checked at both ends. With three phases, id 2 reads
            // listPhaseSkill[1], while 0 or 4 leave the list empty and return an empty combined
            // range.
            if (skillPerformMVo != null && 0 < intPhaseId && intPhaseId <= skillPerformMVo.listPhaseSkill.Count)
            {
                SkillPhasePerformConfigVo skillPhasePerformMVo = skillPerformMVo.listPhaseSkill[intPhaseId - 1];
                for (int i = 0; i < skillPhasePerformMVo.listRange.Count; ++i)
                {
                    IRegion iregion = null;
                    CSpriteRangePerfrom spriteRangePerform = null;
                    ISpriteRangeDisplay iDisplay = null;
                    SkillPerformRangeData skillRangeData = skillPhasePerformMVo.listRange[i];
                    // strRangeType picks the region shape. A circle reads one value from
                    // listRegionData; a rectangle or a sector reads two.
                    switch (skillRangeData.strRangeType)
                    {
                        case PerformRangeFilterType.CircleType:
                            iregion = new CCricleRegion(skillRangeData.listRegionData[0]);
                            break;
                        case PerformRangeFilterType.RectType:
                            iregion = new RectRegion(skillRangeData.listRegionData[0],skillRangeData.listRegionData[1]);
                            break;
                        case PerformRangeFilterType.CSector:
                            iregion = new CSectorRegion(skillRangeData.listRegionData[0], skillRangeData.listRegionData[1]);
                            break;
                        default:
                        {
                            // An unknown shape is only logged. iregion stays null and is still
                            // passed to the time and stake performs below.
                            string errMsg = $"intPerformId={intPerformId},intPhaseId={intPhaseId},unknow region:{skillRangeData.strRangeType}";
                            Debugger.LogError(errMsg);
                            break;
                        }                            
                    }

                    // The shake display is created only for the player's own role and only when
                    // the configured shake duration is positive; otherwise iDisplay stays null.
                    if (bRole && 0 < skillRangeData.fltShakeDuration)
                    {
                        iDisplay = new CShakeRangeDisplay(skillRangeData.fltShakeDuration, skillRangeData.fltShakeRange);
                    }

                    // strType picks the range behaviour. Each kind reads a fixed number of leading
                    // listRangeData values: three for time, four for bullet and five for stake.
                    // Every kind carries the same RangInfo, built from the server-range flag and
                    // the two hit forces.
                    switch (skillRangeData.strType)
                    {
                        //1. 计时器
                        case PerformRangeType.TimeType:
                        {
                            // A time range reads listRangeData[0] to [2], so it needs at least
                            // three entries; fewer make the indexing throw.
                            spriteRangePerform = new CSpriteRangePerfrom(cbRange, new TimeRangePerfrom(iregion, skillRangeData.listRangeData[0], skillRangeData.listRangeData[1], skillRangeData.listRangeData[2]), iDisplay, new RangInfo(skillRangeData.bServerRange, skillRangeData.fltSufHorFroce, skillRangeData.fltSufVerFroce));
                            break;
                        }
                        case PerformRangeType.BulletType:
                        {
                            // The bullet form is built without the region, so the shape chosen
                            // above is not used for it.
                            spriteRangePerform = new CSpriteRangePerfrom(cbRange, new RadiuRangePerfrom(skillRangeData.listRangeData[0], skillRangeData.listRangeData[1], skillRangeData.listRangeData[2], skillRangeData.listRangeData[3]), iDisplay, new RangInfo(skillRangeData.bServerRange, skillRangeData.fltSufHorFroce, skillRangeData.fltSufVerFroce));
                            break;
                        }
                        case PerformRangeType.Stake:
                        {
                            // The fifth stake value is truncated by the int cast, so 2.9 becomes
                            // 2.
                            spriteRangePerform = new CSpriteRangePerfrom(cbRange, new StakeRangePerfrom(iregion, skillRangeData.listRangeData[0], skillRangeData.listRangeData[1], skillRangeData.listRangeData[2], skillRangeData.listRangeData[3], (int)skillRangeData.listRangeData[4]), iDisplay, new RangInfo(skillRangeData.bServerRange, skillRangeData.fltSufHorFroce, skillRangeData.fltSufVerFroce));
                            break;
                        }
                    }

                    // An unknown strType leaves the perform null, and the entry is dropped.
                    if (null != spriteRangePerform)
                    {
                        listRangePerform.Add(spriteRangePerform);
                    }
                }
            }

            return new CombinRangePerfrom(listRangePerform);
        }

        /// <summary>
        /// Builds the body-action phase of a skill. The returned phase carries the actions, the
        /// configured keep time, the attack distance and a fixed value of 15 as its last argument.
        /// </summary>
        public static ISpritePhasePerfrom CreateActorPhase(int intPerformId, int intPhaseId, float fltDistance = 0, bool bRole = false)
        {
            // A phase id of zero or below falls back to phase 1. For example, -1 reads
            // listPhaseSkill[0].
            if (0 >= intPhaseId)
            {
                intPhaseId = 1;
            }
            SkillPerformConfigVo skillPerformMVo = SkillDataManager.Instance.GetSkillPerformConfig(intPerformId);
            List<ISpriteDuringPerfrom> listBodyPerform = new List<ISpriteDuringPerfrom>();
            // Only the upper bound is checked here, because the id has already been raised to at
            // least 1 above.
            if (skillPerformMVo != null && intPhaseId <= skillPerformMVo.listPhaseSkill.Count)
            {
                SkillPhasePerformConfigVo skillPhasePerformMVo = skillPerformMVo.listPhaseSkill[intPhaseId - 1];
                for (int i = 0; i < skillPhasePerformMVo.listAction.Count; ++i)
                {
                    ISpriteDuringPerfrom spriteDuringPerform = null;
                    SkillPerformActionData skillActionData = skillPhasePerformMVo.listAction[i];
                    // Each action type maps to one during-perform, built from fixed positions of
                    // the text values in listData and the floats in listFltData. The constructor
                    // arguments depend on those positions in the config.
                    switch (skillActionData.strType)
                    {
                        case PerFormActionType.Anim:
                            {
                                spriteDuringPerform = new PerformAnimDuring(skillActionData.listData[0]);
                                break;
                            }
                        case PerFormActionType.Hover:
                            {
                                spriteDuringPerform = new PerformPhyicDuring(skillActionData.listFltData[0], skillActionData.listFltData[1]);
                                break;
                            }
                        case PerFormActionType.Frozen:
                            {
                                spriteDuringPerform = new FrozenDuringPerfrom(skillActionData.listFltData[0], skillActionData.listFltData[1]);
                                break;
                            }
                        case PerFormActionType.Stake:
                            {
                                spriteDuringPerform = new StakeDuringPerfrom(skillActionData.listData[0], skillActionData.listData[1], skillActionData.listFltData[0], skillActionData.listFltData[1], skillActionData.listFltData[2], skillActionData.listData[2], skillActionData.listData[3]);
                                break;
                            }
                        case PerFormActionType.Offsize:
                            {
                                spriteDuringPerform = new OffsizeDuringPerfrom(skillActionData.listFltData[0], skillActionData.listFltData[1], skillActionData.listFltData[2]);
                                break;
                            }
                        case PerFormActionType.Jump:
                            {
                                spriteDuringPerform = new JumpDuringPerfrom(skillActionData.listFltData[0], skillActionData.listFltData[1], skillActionData.listFltData[2]);
                                break;
                            }
                        case PerFormActionType.Chase:
                            {
                                spriteDuringPerform = new ChaseDuringPerfrom(skillActionData.listFltData[0], skillActionData.listFltData[1], skillActionData.listFltData[2], skillActionData.listFltData[3]);
                                break;
                            }
                        // Final flight is added only for the player's own role, and only while its
                        // robot logic is in the Auto state; otherwise the action is skipped.
                        case PerFormActionType.LastChase: //最终飞行
                            {
                                if (bRole)
                                {
                                    // The Auto check reads the robot logic of SceneManager's
                                    // player. A null robot logic skips the action.
                                    PlayerRobotLogic playerLogic = SceneManager.Instance.player.logic<PlayerRobotLogic>(LogicGroup.Robot);
                                    if (playerLogic != null && playerLogic.curStateId == SpiritRobotId.Auto)
                                    {
                                        spriteDuringPerform = new LastChaseDuringPerfrom(skillActionData.listFltData[0], skillActionData.listFltData[1], skillActionData.listFltData[2]);
                                    }
                                }
                                break;
                            }
                        case PerFormActionType.TransFigure:
                            {
                                spriteDuringPerform = new TransFDuringPerfrom(skillActionData.listData[0], skillActionData.listData[1]);
                                break;
                            }
                        case PerFormActionType.GodCall:
                            {
                                // God call also receives the perform id and the phase id after the
                                // fallback to 1.
                                spriteDuringPerform = new GodDuringPerfrom(skillActionData.listData[0], skillActionData.listData[1], skillActionData.listFltData[0], intPerformId, intPhaseId);
                                break;
                            }
                        // Camera actions are added only for the player's own role, and each reads
                        // five floats.
                        case PerFormActionType.rushCarema:
                            {
                                if (bRole)
                                {
                                    spriteDuringPerform = new RushCameraDuringPerfrom(skillActionData.listFltData[0], skillActionData.listFltData[1], skillActionData.listFltData[2], skillActionData.listFltData[3], skillActionData.listFltData[4]);
                                }
                                break;
                            }
                        case PerFormActionType.zoomCarema:
                            {
                                if (bRole)
                                {
                                    spriteDuringPerform = new ZoomCameraDuringPerfrom(skillActionData.listFltData[0], skillActionData.listFltData[1], skillActionData.listFltData[2], skillActionData.listFltData[3], skillActionData.listFltData[4]);
                                }
                                break;
                            }
                        // The alarm's shape text in listData[0] sets how many shape values follow
                        // the four common floats. A circle passes one value (listFltData[4]); a
                        // rectangle or a sector passes two (listFltData[4] and [5]). Any other
                        // shape builds nothing.
                        case PerFormActionType.Alarm:
                            {
                                switch (skillActionData.listData[0])
                                {
                                    case PerformRangeFilterType.CircleType:
                                        {
                                            spriteDuringPerform = new AlarmDuringPerform(skillActionData.listFltData[0], skillActionData.listFltData[1], skillActionData.listFltData[2], skillActionData.listFltData[3],
                                                skillActionData.listData[0], new float[] { skillActionData.listFltData[4] });
                                            break;
                                        }
                                    case PerformRangeFilterType.RectType:
                                        {
                                            spriteDuringPerform = new AlarmDuringPerform(skillActionData.listFltData[0], skillActionData.listFltData[1], skillActionData.listFltData[2], skillActionData.listFltData[3],
                                                skillActionData.listData[0], new float[] { skillActionData.listFltData[4], skillActionData.listFltData[5] });
                                            break;
                                        }
                                    case PerformRangeFilterType.CSector:
                                        {
                                            spriteDuringPerform = new AlarmDuringPerform(skillActionData.listFltData[0], skillActionData.listFltData[1], skillActionData.listFltData[2], skillActionData.listFltData[3],
                                                skillActionData.listData[0], new float[] { skillActionData.listFltData[4], skillActionData.listFltData[5] });
                                            break;
                                        }
                                }
                                break;
                            }
                    }

                    // Null actions, from an unknown type or a skipped role-only action, are not
                    // added, so the list holds only built actions in listAction order.
                    if (null != spriteDuringPerform)
                    {
                        listBodyPerform.Add(spriteDuringPerform);
                    }
                }

                // The distance used is the larger of the caller's value and the configured one.
                // Passing 3 against a configured 5 gives 5; passing 8 gives 8.
                if (fltDistance <= skillPhasePerformMVo.fltDistance)
                {
                    fltDistance = skillPhasePerformMVo.fltDistance;
                }

                return new SpritePhasePerfrom(listBodyPerform, skillPhasePerformMVo.fltKeepTime, fltDistance, 15);
            }
            else
            {
                // A missing config, or a phase id above the count, still returns a phase. It has
                // no actions and zero keep time, distance and last argument.
                return new SpritePhasePerfrom(listBodyPerform, 0, 0, 0);
            }
        }

        /// 怪物，宠物技能范围
        public static CombinRangePerfrom CreateAgentRange(int intPerformId, int intPhaseId, cbOnRange cbRange)
        {
            // Builds ranges the same way as CreateRange but with the agent variants of the time,
            // bullet and stake performs. It never creates a shake display, so iDisplay stays null.
            SkillPerformConfigVo skillcsXmlMVo = SkillDataManager.Instance.GetSkillPerformConfig(intPerformId);
            List<CSpriteRangePerfrom> listRangePerform = new List<CSpriteRangePerfrom>();
            // Only the upper bound is checked here, so intPhaseId must be at least 1, since it is
            // used as a 1-based index.
            if (skillcsXmlMVo != null && intPhaseId <= skillcsXmlMVo.listPhaseSkill.Count)
            {
                SkillPhasePerformConfigVo skillPhasecsXmlVo = skillcsXmlMVo.listPhaseSkill[intPhaseId - 1];
                IRegion iRegion = null;
                CSpriteRangePerfrom spriteRangePerform;
                ISpriteRangeDisplay iDisplay = null;
                for (int i = 0; i < skillPhasecsXmlVo.listRange.Count; ++i)
                {
                    // The region is reset on each pass, so an entry with an unknown shape never
                    // reuses the previous entry's region.
                    iRegion = null;
                    spriteRangePerform = null;
                    var skillRangeData = skillPhasecsXmlVo.listRange[i];
                    switch (skillRangeData.strRangeType)
                    {
                        case PerformRangeFilterType.CircleType:
                            iRegion = new CCricleRegion(skillRangeData.listRegionData[0]);
                            break;
                        case PerformRangeFilterType.RectType:
                            iRegion = new RectRegion(skillRangeData.listRegionData[0],skillRangeData.listRegionData[1]);
                            break;
                        case PerformRangeFilterType.CSector:
                            iRegion = new CSectorRegion(skillRangeData.listRegionData[0], skillRangeData.listRegionData[1]);
                            break;
                        default:
                            {
                                string errMsg = $"intPerformId={intPerformId},intPhaseId={intPhaseId},unknow region:{skillRangeData.strRangeType}";
                                Debugger.LogError(errMsg);
                                break;
                            }
                    }

                // The agent variants read the same listRangeData positions as their counterparts
                // in CreateRange.
                switch (skillRangeData.strType)
                    {
                        //1. 计时器
                        case PerformRangeType.TimeType:
                        {
                            spriteRangePerform = new CSpriteRangePerfrom(cbRange, new AgentTimeRangePerfrom(iRegion, skillRangeData.listRangeData[0], skillRangeData.listRangeData[1], skillRangeData.listRangeData[2]), iDisplay, new RangInfo(skillRangeData.bServerRange, skillRangeData.fltSufHorFroce, skillRangeData.fltSufVerFroce));
                            break;
                        }
                        case PerformRangeType.BulletType:
                        {
                            spriteRangePerform = new CSpriteRangePerfrom(cbRange, new AgentRadiuRangePerfrom(skillRangeData.listRangeData[0], skillRangeData.listRangeData[1], skillRangeData.listRangeData[2], skillRangeData.listRangeData[3]), iDisplay, new RangInfo(skillRangeData.bServerRange, skillRangeData.fltSufHorFroce, skillRangeData.fltSufVerFroce));
                            break;
                        }
                        case PerformRangeType.Stake:
                        {
                            spriteRangePerform = new CSpriteRangePerfrom(cbRange, new AgentStakeRangePerfrom(iRegion, skillRangeData.listRangeData[0], skillRangeData.listRangeData[1], skillRangeData.listRangeData[2], skillRangeData.listRangeData[3], (int)skillRangeData.listRangeData[4]), iDisplay, new RangInfo(skillRangeData.bServerRange, skillRangeData.fltSufHorFroce, skillRangeData.fltSufVerFroce));
                            break;
                        }
                    }

                    if (null != spriteRangePerform)
                    {
                        listRangePerform.Add(spriteRangePerform);
                    }
                }
            }

            return new CombinRangePerfrom(listRangePerform);
        }

        /// <summary>
        /// Returns the phase count straight from SkillDataManager. Phase ids from 1 up to this
        /// count select a phase in the create methods.
        /// </summary>
        public static int GetSkillPhaseCount(int intPerformId)
        {
            return SkillDataManager.Instance.GetSkillPerformPhaseCount(intPerformId);
        }
    }
}
