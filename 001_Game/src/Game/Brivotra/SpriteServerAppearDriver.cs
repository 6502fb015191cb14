/*
 * Appear driver for server-controlled sprites. It computes the skill distance, stores the perform
 * in m_Perf and reacts to hits locally without sending anything to the server. OnRangeCallback
 * splits hit sprites into dead ones and living server-range or local-range ones. It then plays hit
 * effects on each and updates their appear logic. Other commands go to SpriteAppearDriver.
 */
using System.Collections.Generic;

using UnityEngine;
using PureMVC.Interfaces;
using PureMVC.Patterns;


namespace Game.Brivotra
{
    public class SpriteServerAppearDriver : SpriteAppearDriver
    {
        public SpriteServerAppearDriver() {}

        public override object OnRequest(int intCmd, RequestArgs args)
        {
            if (intCmd == DriverAppear.NormalSkillPerform)
            {
                 // The distance is measured only when both target coordinates are nonzero. No
                 // radius is subtracted here, unlike the player driver.
                 Vector2 targetPos = args.GetArg<Vector2>(2, Vector2.zero);
                float distance = 0;
                if (targetPos.x != 0 && targetPos.y != 0)
                {
                    distance = (targetPos - this.objSprite.position).magnitude;
                }
                logic.m_Perf.posTarget = targetPos;
                OnSkillPerform(args.GetArg<int>(0, null), args.GetArg<int>(1, null), distance);
            }
            else
            {
                base.OnRequest(intCmd, args);
            }
            return null;
        }

        private void OnSkillPerform(int intPerfromId, int btPhase, float fltDistance)
        {
        	logic.m_Perf.intPerfromId = intPerfromId;
            logic.m_Perf.btPhase = btPhase;
            logic.m_Perf.triggerPhase = PerformFactory.CreateActorPhase(intPerfromId, btPhase, fltDistance);
            logic.m_Perf.triggerRange = PerformFactory.CreateRange(intPerfromId, btPhase, OnRangeCallback);
            logic.m_Perf.bTrigger = true;
        }
        
        
        /// <summary>
        /// Every hit sprite must have an appear logic. The m_bServerRange flag decides which living
        /// list a sprite joins, so only one of the two is filled per call.
        /// </summary>
        private void OnRangeCallback(List<NxSpriteObj> listSpirit, RangInfo info)
        {

            List<NxSpriteObj> listRangeSprite = new List<NxSpriteObj>();
            List<NxSpriteObj> listDeadSprite = new List<NxSpriteObj>();
            List<NxSpriteObj> listRangeLocalSprite = new List<NxSpriteObj>();

            NxSpriteObj spriteObj = null;
            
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

            // The attacker's career selects the hit effect only for players and the self player.
            // Every other attacker uses career 0.
            int intCareer = this.objSprite.logic<SpriteViewLogic>(LogicGroup.View).property.intCareer;

			int intPlayerCareer = (this.objSprite.strGroupTag == SpriteGroup.SelfPlayer || this.objSprite.strGroupTag == SpriteGroup.Player) ? intCareer : 0;
            // Dead targets get the hit effect and a re-triggered fall away from the attacker.
            for (int i = 0; i < listDeadSprite.Count; i++)
            {
                spriteObj = listDeadSprite[i];
                DoLocalAttackAction(this.objSprite, spriteObj, intPlayerCareer);
                SpriteAppearLogic appearLogic = spriteObj.logic<SpriteAppearLogic>(LogicGroup.Appear);
                appearLogic.m_Dead.header = (this.objSprite.position - spriteObj.position).normalized;
                appearLogic.m_Dead.bTrigger = true;
            }

            for (int i = 0; i < listRangeLocalSprite.Count; i++)
            {
                spriteObj = listRangeLocalSprite[i];
                SpriteViewLogic viewLogic = spriteObj.logic<SpriteViewLogic>(LogicGroup.View);
                if (viewLogic != null && viewLogic.property.bIsPerformType)
                {
                    DoLocalAttackAction(this.objSprite, spriteObj, intPlayerCareer);

                    SpriteAppearLogic appearLogic = spriteObj.logic<SpriteAppearLogic>(LogicGroup.Appear);
                    appearLogic.m_Suff.header = (this.objSprite.position - spriteObj.position).normalized;
                    appearLogic.m_Suff.fltHorForce = info.m_fltSufHorFroce;
                    appearLogic.m_Suff.fltVerForce = info.m_fltSufVerFroce;
                    appearLogic.m_Suff.bTrigger = true;
                }
            }

            // Server-range targets get the hit effect, direction and forces, and no m_Suff trigger
            // is set here.
            for (int i = 0; i < listRangeSprite.Count; i++)
            {
                spriteObj = listRangeSprite[i];
                SpriteViewLogic viewLogic = spriteObj.logic<SpriteViewLogic>(LogicGroup.View);
                if (viewLogic != null && viewLogic.property.bIsPerformType)
                {
                    DoLocalAttackAction(this.objSprite, spriteObj, intPlayerCareer);

                    SpriteAppearLogic appearLogic = spriteObj.logic<SpriteAppearLogic>(LogicGroup.Appear);
                    appearLogic.m_Suff.header = (this.objSprite.position - spriteObj.position).normalized;
                    appearLogic.m_Suff.fltHorForce = info.m_fltSufHorFroce;
                    appearLogic.m_Suff.fltVerForce = info.m_fltSufVerFroce;
                }
            }
        }
    }
}
