/*
 * Each tick, this state picks a skill to use against the target, then either moves the sprite
 * toward that skill's chase range or turns and fires the skill. It takes the skill from the
 * current skill arm's hang-up skills. If the target is more than 0.1 beyond that range and the
 * skill's action type is 1, it writes a move request into the move logic's m_Active data. That
 * move goes in a straight line, or by navigation when the straight line is blocked. Otherwise it
 * faces the target and releases the skill once the skill driver allows it. bFindPath and cachePos
 * persist between ticks so the same move order is not issued again every tick. Every path through
 * OnProcess returns Suspend.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 瞄准状态
/// 瞄准的时候，距离足够靠近
/// </summary>
namespace Game.Brivotra
{
    public class AimDestroyState : SpriteDeputeState
    {
        //是否正在寻路
        bool bFindPath = false;
        //缓存目标点
        Vector2 cachePos = Vector2.zero;
        
        /// <summary>
        /// Returns true whatever the current state is, so aiming can always be entered.
        /// </summary>
        public override bool BreakCondition(float curTime, IState fromState)
        {
            return true;
        }

        /// <summary>
        /// Clears the cached target point and the navigation flag, so the first tick of a new aim
        /// phase issues a fresh move order.
        /// </summary>
        public override StateChange onStart(float curTime)
        {
            cachePos = Vector2.zero;

            bFindPath = false;

            return StateChange.Success;
        }

        public override StateProc OnProcess(float curTime, float deltaTime, float tick)
        {
            SpriteSkillInfo info = null;

            ISpriteSkillArm skillArm = fromSprite.logic<SpriteSkillArmLogic>(LogicGroup.SkillArm).curArm;

            List<ISkillFilter> filter = new List<ISkillFilter>();
            filter.Add(new HangUpSkillFilter());

            List<SpriteSkillInfo> infoList = skillArm.GetSkillInfos(filter);
            // Takes the first skill with intPhaseId above 1 at once; otherwise keeps the highest
            // intSkillSort, with ties going to the earlier entry. For example, sorts 3, 5, 5 pick
            // the first 5.
            for (int i = 0; i < infoList.Count; i++)
            {
                if (infoList[i].intPhaseId > 1)
                {
                    info = infoList[i];
                    break;
                }

                if (info == null)
                {
                    info = infoList[i];
                }
                else
                {
                    info = infoList[i].intSkillSort <= info.intSkillSort ? info : infoList[i];
                }
            }

            float fltMaxDistance = 1.5f;

            if (info != null)
            {
                // If the driver reports that no skill can continue, the state waits and does not
                // move.
                if (fromSprite.driver<SpritePlayerSkillArmDriver>(DriverGroup.SkillArm).canContinueSkill)
                {
                    fltMaxDistance = info.fltChaseRange;
                }
                else
                {
                    return StateProc.Suspend;
                }
            }
            else
            {
                return StateProc.Suspend;
            }

            // Attack starts at range plus 0.1. With a chase range of 3, a distance of 3.05
            // attacks, while 3.2 with action type 1 chases.
            Vector2 posDist = toSprite.position - fromSprite.position;
            //距离足够，强制靠近
            if (posDist.magnitude >= fltMaxDistance + 0.1f && 1 == info.intSkillActionType)
            {
                // While a navigated move is in progress, the state does not plan again;
                // OnNaviFinish clears the flag when the sprite arrives.
                if (bFindPath)
                {
                    return StateProc.Suspend;
                }

                SpriteMoveLogic moveLogic = fromSprite.logic<SpriteMoveLogic>(LogicGroup.Move);

                // This point lies on the line from the target toward the sprite, at exactly the
                // chase range. For example, target (0,0), sprite (10,0) and range 3 give (3,0).
                Vector2 posTarget = toSprite.position + (fromSprite.position - toSprite.position).normalized * fltMaxDistance;

                // If that point cannot be stood on, the state heads for the target's own position
                // instead.
                if (!fromSprite.mapObj.terrain.IsStand(posTarget))
                {
                    posTarget = toSprite.position;
                }

                //是否直线可达
                if (!CheckStraightWalk(fromSprite, fromSprite.position, posTarget))
                {
                    // The straight line is blocked, so the state requests a navigated move whose
                    // arrival callback re-enables planning.
                    bFindPath = true;

                    cachePos = posTarget;

                    moveLogic.m_Active.bNaviMove = true;
                    moveLogic.m_Active.posTarget = posTarget;
                    moveLogic.m_Active.cbOnArrive = OnNaviFinish;
                    moveLogic.m_Active.bTrigger = true;

                    return StateProc.Suspend;
                }

                // A straight move is reissued only when the goal point has moved or the move logic
                // has dropped back to Idle.
                if (cachePos != posTarget || moveLogic.curStateId == SpiritMoveId.Idle)
                {
                    cachePos = posTarget;

                    moveLogic.m_Active.bNaviMove = false;
                    moveLogic.m_Active.posTarget = posTarget;
                    moveLogic.m_Active.cbOnArrive = null;
                    moveLogic.m_Active.bTrigger = true;
                }
            }
            else
            {
                // The sprite is within range, or the skill needs no approach, so any pending
                // navigation is forgotten.
                bFindPath = false;

                if (SpiritAppearId.Dead != fromSprite.logic<SpriteAppearLogic>(LogicGroup.Appear).curStateId)
                {
                    //目标靠近，选择关闭，直接攻击

                    fromSprite.header = (toSprite.position - fromSprite.position).normalized;

                    if (null != info)
                    {
                        SpritePlayerSkillArmDriver skillDriver = fromSprite.driver<SpritePlayerSkillArmDriver>(DriverGroup.SkillArm);
                        if (!skillDriver.CanRealseSkill(info))
                        {
                            return StateProc.Suspend;
                        }

                        // The target must be assigned before ReleaseSkill so that the skill is
                        // aimed at this sprite.
                        fromSprite.driver<SpritePlayerTargetDriver>(DriverGroup.PlayerTarget).objTarget = toSprite;
                        skillDriver.ReleaseSkill(info);
                    }

                    return StateProc.Suspend;
                }
            }
            return StateProc.Suspend;
        }

        bool CheckStraightWalk(NxSpriteObj objSprite,Vector2 fromPos,Vector2 toPos)
        {
            return objSprite.mapObj.mapNavi.CheckStraightLineWalkable(fromPos, toPos);
        }

        /// <summary>
        /// Called by the move logic when a navigated move arrives, letting the next tick plan a new
        /// move.
        /// </summary>
        void OnNaviFinish()
        {
            bFindPath = false;
        }

        public override StateChange onEnd(float curTime)
        {
            return StateChange.Success;
        }
    }
}
