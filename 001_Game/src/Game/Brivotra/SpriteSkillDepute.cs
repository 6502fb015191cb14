/*
 * Agent that fires the player's standby skill at the target. OnCondition accepts when a standby
 * skill exists and either its action type is 3 or it is not a hang-up skill, or when an action
 * type 1 skill has the target within chase range. OnStart faces the target, sets it as the target
 * and releases the skill, and OnProcess returns false so the agent does not continue past its
 * start.
 */
using UnityEngine;


namespace Game.Brivotra
{
    public class SpriteSkillDepute : BaseSpriteDepute
    {
        public SpriteSkillDepute()
        {
        }
        public override bool OnCondition()
        {
            SpriteSkillInfo vo = fromSprite.driver<SpritePlayerSkillArmDriver>(DriverGroup.SkillArm).standbySkill;
            if (null != vo)
            {
                //可释放技能，且在同一界面
                if (3 == vo.intSkillActionType || false == vo.bHangup)
                {
                    return true;
                }
                //是追击技能且在追击范围内
                else if (1 == vo.intSkillActionType)
                {
                    if (vo.fltChaseRange >= (fromSprite.position - toSprite.position).magnitude)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        public override void OnStart()
        {
            //代理技能准备
            fromSprite.header = (toSprite.position - fromSprite.position).normalized;//技能代理 转方向
            SpriteSkillInfo info = fromSprite.driver<SpritePlayerSkillArmDriver>(DriverGroup.SkillArm).standbySkill;
            // The target is set before release, and the skill is released only if CanRealseSkill
            // allows it.
            if (null != info && fromSprite.driver<SpritePlayerSkillArmDriver>(DriverGroup.SkillArm).CanRealseSkill(info))
            {
                fromSprite.driver<SpritePlayerTargetDriver>(DriverGroup.PlayerTarget).objTarget = toSprite;
                fromSprite.driver<SpritePlayerSkillArmDriver>(DriverGroup.SkillArm).ReleaseSkill(info);
            }
        }
        public override bool OnProcess(float curTime, float tick)
        {
            return false;
        }
        public override void OnRender(float curTime, float tick) { }
        public override void OnPause() { }
        public override void OnResume() { }
    }
}
