/*
 * A single attack attempt made entirely in onStart. It uses the skill driver's standby skill if
 * one is set; otherwise it uses a hang-up skill from the current arm. It faces the target and
 * releases the skill only if the driver allows it. OnProcess ends the state on its first tick, so
 * control returns to the depute after one step.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 攻击状态
/// 尝试攻击目标，忽略距离角度检查，检查是否处于攻击cd之中
/// </summary>
namespace Game.Brivotra
{
    public class AttackDestroyState : SpriteDeputeState
    {
        public override bool BreakCondition(float curTime, IState fromState)
        {
            // Returns false, so this state is never entered through its own break check.
            return false;
        }

        public override StateChange onStart(float curTime)
        {
            SpriteSkillInfo info = null;

            SpriteSkillArmLogic skillArmLogic = fromSprite.logic<SpriteSkillArmLogic>(LogicGroup.SkillArm);

            SpriteSkillInfo skillInfo = fromSprite.driver<SpritePlayerSkillArmDriver>(DriverGroup.SkillArm).standbySkill;

            if (null == skillInfo)
            {
                ISpriteSkillArm skillArm = fromSprite.logic<SpriteSkillArmLogic>(LogicGroup.SkillArm).curArm;

                List<ISkillFilter> filter = new List<ISkillFilter>();
                filter.Add(new HangUpSkillFilter());

                List<SpriteSkillInfo> infoList = skillArm.GetSkillInfos(filter);
                
                // Defaults to the last hang-up skill; the loop below overrides this with the first
                // skill whose phase id is above 1. For example, phases 1, 2, 3 pick 2, and phases
                // 1, 1 pick the last one.
                info = (infoList.Count > 0) ? infoList[infoList.Count - 1] : null;

                for (int i = 0; i < infoList.Count; i++)
                {
                    if (infoList[i].intPhaseId > 1)
                    {
                        info = infoList[i];
                        break;
                    }
                }
            }
            else
            {
                info = skillInfo;
            }

            fromSprite.header = (toSprite.position - fromSprite.position).normalized;
            if (null != info)
            {
                SpritePlayerSkillArmDriver skillDriver = fromSprite.driver<SpritePlayerSkillArmDriver>(DriverGroup.SkillArm);
                if (skillDriver.CanRealseSkill(info))
                {
                    fromSprite.driver<SpritePlayerTargetDriver>(DriverGroup.PlayerTarget).objTarget = toSprite;
                    skillDriver.ReleaseSkill(info);
                }
            }

            // Returns Success whether or not a skill was actually released.
            return StateChange.Success;
        }

        public override StateChange onEnd(float curTime)
        {
            return StateChange.Success;
        }

        public override StateProc OnProcess(float curTime, float deltaTime, float tick)
        {
            // Ends at once, because all the work was already done in onStart.
            return StateProc.End;
        }
    }
}
