/*
 * Appear driver for player sprites that runs their skills, hits, deaths and rebirths. A skill
 * request gets its distance to the target less the given radius. God skills start their phase
 * directly on the sprite. Any other skill is stored in m_Perf with a range, and that range reports
 * hits to OnRangeCallback. The callback sends living server-range targets to the server with
 * Send20001, then drives hit and death reactions on each target's appear logic. The bReborn flag
 * is set on rebirth and read by SpritePlayerRobotDriver to resume auto-fight.
 */
using System.Collections.Generic;

using UnityEngine;
using PureMVC.Interfaces;
using PureMVC.Patterns;


namespace Game.Brivotra
{
    public class SpritePlayerAppearDriver : SpriteAppearDriver
    {
        public SpritePlayerAppearDriver() {}
        /// <summary>
        /// Set by ReBorn and cleared by Dead. SpritePlayerRobotDriver clears it again after it has
        /// used it.
        /// </summary>
        public bool bReborn = false;

        public override object OnRequest(int intCmd, RequestArgs args)
        {
            if (intCmd == DriverAppear.NormalSkillPerform)
            {
                // Arg 2 is the target position and arg 3 the target's radius. The distance is
                // measured only when both coordinates are nonzero, so (5,0) gives 0. For example,
                // a sprite at (0,0), a target at (6,8) and a radius of 4 give 10 minus 4, which is
                // 6. A negative result is clamped to 0.
                Vector2 targetPos = args.GetArg<Vector2>(2, Vector2.zero);
                float distance = 0;
                if (targetPos.x != 0 && targetPos.y != 0)
                {
                    distance = (targetPos - this.objSprite.position).magnitude;
                }

                logic.m_Perf.posTarget   = targetPos;
                logic.m_Perf.fltRadius  = args.GetArg<float>(3, 0);
                distance -= logic.m_Perf.fltRadius;
                distance = distance >= 0 ? distance : 0;

                OnSkillPerform(args.GetArg<int>(0, null), args.GetArg<int>(1, null), distance);
            }else if (intCmd == DriverAppear.SufferTrigger)
            {
                // Here SufferTrigger only plays the hit action, while the base handler would also
                // raise m_Suff.
                Vector2 targetPos = args.GetArg<Vector2>(0, null);
                Vector2 curPos = args.GetArg<Vector2>(1, null);
                NxSpriteObj sprite = (NxSpriteObj)this.nxObj;
                if (curPos != targetPos)
                {
                    byte type = args.GetArg<byte>(2);
                    if(type == HitEffectType.Effect)
                    {
                        LuaSpriteAction.Instance.DoAction(sprite, 33, targetPos, curPos) ;
                    }
                    else
                    {
                        LuaSpriteAction.Instance.DoAction(sprite, 26, targetPos, curPos, 50f);   
                    }
                }
            }
            else if (intCmd == DriverAppear.Dead)
            {
                bReborn = false;
                // Unlike the base driver, the death header is stored without normalizing.
                logic.m_Dead.header = args.GetArg<Vector2>(0, this.objSprite.header);
                logic.m_Dead.bBreak = false;
                logic.m_Dead.bTrigger = true;
            }
            else if (intCmd == DriverAppear.ReBorn)
            {
                bReborn = true;
                logic.m_Dead.bBreak = true;
                logic.m_Dead.bTrigger = false;
            }
            else
            {
                return base.OnRequest(intCmd, args);
            }
            return null;
        }


        private void OnSkillPerform(int intPerformId, int btPhase, float fltDistance)
        {
            // The Lua sprite is notified before any skill runs.
            LuaSpriteObj objLuaSprite = SceneManager.Instance.luaMapObj.GetLuaSpriteObj(this.objSprite);
            if (objLuaSprite != null && objLuaSprite.valid)
            {
                objLuaSprite.NotifyEvent(LuaSpriteEventEum.ActiveMovePulse);
            }

            SkillPerformConfigVo vo = SkillDataManager.Instance.GetSkillPerformConfig(intPerformId);
            // God skills play their phase immediately, with no range and without touching m_Perf,
            // so OnRangeCallback is never called for them.
            if (vo.intCareer == SkillCareerType.GodSkill)
            {
                ISpritePhasePerfrom objPhase = PerformFactory.CreateActorPhase(intPerformId, btPhase, fltDistance, true);
                objPhase.OnStart(this.objSprite);
            }
            else
            {
                logic.m_Perf.intPerfromId = intPerformId;
                logic.m_Perf.btPhase = btPhase;
                logic.m_Perf.triggerPhase = PerformFactory.CreateActorPhase(intPerformId, btPhase, fltDistance, true);
                logic.m_Perf.triggerRange = PerformFactory.CreateRange(intPerformId, btPhase, OnRangeCallback, true);
                logic.m_Perf.bTrigger = true;
            }
        }

        /// <summary>
        /// Each hit sprite must have an appear logic. Dead sprites always go to listDeadSprite.
        /// Living ones go to the server or local list depending on the single m_bServerRange flag,
        /// so at most one of those two lists is filled per call.
        /// </summary>
        private void OnRangeCallback(List<NxSpriteObj> listSpirit, RangInfo info)
        {
            List<NxSpriteObj> listRangeSprite = new List<NxSpriteObj>();
            List<NxSpriteObj> listDeadSprite = new List<NxSpriteObj>();
            List<NxSpriteObj> listRangeLocalSprite = new List<NxSpriteObj>();

            NxSpriteObj spriteObj = null;
			int intPerfromId = logic.m_Perf.intPerfromId;
            int btPhase = logic.m_Perf.btPhase;
            for (int i = 0; i < listSpirit.Count; i++)
            {
                spriteObj = listSpirit[i];
                if (SpiritAppearId.Dead != spriteObj.logic<SpriteAppearLogic>(LogicGroup.Appear).curStateId)
                {
                    if (info.m_bServerRange)
                    {
                        listRangeSprite.Add(spriteObj);
                    }
                    else
                    {
                        listRangeLocalSprite.Add(spriteObj);
                    }
                }
                else
                {
                    listDeadSprite.Add(spriteObj);
                }
            }
            // The server is told only about living targets, and an empty array is still sent when
            // all were dead.
            if(info.m_bServerRange)
            	fightProxy.Send20001(intPerfromId, btPhase, listRangeSprite.ToArray());
            // hit action
            int intCareer = this.objSprite.logic<SpriteViewLogic>(LogicGroup.View).property.intCareer;
            // Dead targets get the hit effect and the knockback values, and their death is
            // re-triggered to fall away from the attacker.
            for (int i = 0; i < listDeadSprite.Count; i++)
            {
                spriteObj = listDeadSprite[i];
                DoLocalAttackAction(this.objSprite, spriteObj, intCareer);
                SpriteAppearLogic appearLogic = spriteObj.logic<SpriteAppearLogic>(LogicGroup.Appear);
                appearLogic.m_Suff.header = (this.objSprite.position - spriteObj.position).normalized;
                appearLogic.m_Suff.fltHorForce = info.m_fltSufHorFroce;
                appearLogic.m_Suff.fltVerForce = info.m_fltSufVerFroce;
                appearLogic.m_Dead.header = (this.objSprite.position - spriteObj.position).normalized;
                appearLogic.m_Dead.bTrigger = true;
            }

            // Living targets react locally only when their view marks them as perform-type.
            for (int i = 0; i < listRangeLocalSprite.Count; i++)
            {
                spriteObj = listRangeLocalSprite[i];
                SpriteViewLogic viewLogic = spriteObj.logic<SpriteViewLogic>(LogicGroup.View);
                if (viewLogic != null && viewLogic.property.bIsPerformType)
                {
                    DoLocalAttackAction(this.objSprite, spriteObj, intCareer);

                    SpriteAppearLogic appearLogic = spriteObj.logic<SpriteAppearLogic>(LogicGroup.Appear);
                    appearLogic.m_Suff.header = (this.objSprite.position - spriteObj.position).normalized;
                    appearLogic.m_Suff.fltHorForce = info.m_fltSufHorFroce;
                    appearLogic.m_Suff.fltVerForce = info.m_fltSufVerFroce;
                    appearLogic.m_Suff.bTrigger = true;
                }
            }

            for (int i = 0; i < listRangeSprite.Count; i++)
            {
                spriteObj = listRangeSprite[i];
                SpriteViewLogic viewLogic = spriteObj.logic<SpriteViewLogic>(LogicGroup.View);
                if (viewLogic != null && viewLogic.property.bIsPerformType)
                {
                    DoLocalAttackAction(this.objSprite, spriteObj, intCareer);

                    SpriteAppearLogic appearLogic = spriteObj.logic<SpriteAppearLogic>(LogicGroup.Appear);
                    appearLogic.m_Suff.header = (this.objSprite.position - spriteObj.position).normalized;
                    appearLogic.m_Suff.fltHorForce = info.m_fltSufHorFroce;
                    appearLogic.m_Suff.fltVerForce = info.m_fltSufVerFroce;
                    appearLogic.m_Suff.bTrigger = true;
                }
            }
        }
    }
}
