/*
 * Appear driver for monsters that handles their normal skill locally and passes every other
 * command to the base driver. A skill request stores the perform id and phase in m_Perf, together
 * with an actor phase and a hit range. The range reports the sprites it hits through
 * OnRangeCallback. That callback only reacts to the local player, either reporting the hit to the
 * server with Send20003 or applying the knockback locally.
 */
using System.Collections.Generic;

using UnityEngine;
using PureMVC.Interfaces;
using PureMVC.Patterns;


namespace Game.Brivotra
{
    public class SpriteMonsterAppearDriver : SpriteAppearDriver
    {
        public SpriteMonsterAppearDriver() {}

        public override void OnStart()
        {
            
        }

        public override void OnEnd()
        {
            
        }

        /// <summary>
        /// Always returns null, including for commands passed on to the base driver.
        /// </summary>
        public override object OnRequest(int intCmd, RequestArgs args)
        {
            if (intCmd == DriverAppear.NormalSkillPerform)
            {
                OnSkillPerform(args.GetArg<int>(0, null), args.GetArg<int>(1, null));
            }
            else
            {
                base.OnRequest(intCmd, args);
            }
            return null;
        }


        private void OnSkillPerform(int intPerfromId, int btPhase)
        {
            // A phase of 0 means no phase was given and is replaced by the attack phase.
            btPhase = btPhase == 0 ? PerformPhaseEnum.Attack : btPhase;
            logic.m_Perf.intPerfromId = intPerfromId;
            logic.m_Perf.btPhase = btPhase;
            logic.m_Perf.triggerPhase = PerformFactory.CreateActorPhase(intPerfromId, btPhase);
            logic.m_Perf.triggerRange = PerformFactory.CreateRange(intPerfromId, btPhase, OnRangeCallback);
            logic.m_Perf.bTrigger = true;
        }

        /// <summary>
        /// Reads the perform id and phase from m_Perf, which OnSkillPerform set before creating the
        /// range. Sprites that are not the self player are skipped.
        /// </summary>
        private void OnRangeCallback(List<NxSpriteObj> listSpirit, RangInfo info)
        {
            NxSpriteObj spriteObj = null;

            int intPerfromId = logic.m_Perf.intPerfromId;
            int btPhase = logic.m_Perf.btPhase;
            for (int i = 0; i < listSpirit.Count; i++)
            {
                spriteObj = listSpirit[i];
                if (spriteObj.strGroupTag == SpriteGroup.SelfPlayer)
                {
                    if (info.m_bServerRange)
                    {
                        // The performer is identified by the server UID of the view, or 0 when
                        // there is no view. One Send20003 is sent for each self-player entry in
                        // the list.
                        int intPerformerId = 0;
                        SpriteViewLogic viewLogic = this.objSprite.logic<SpriteViewLogic>(LogicGroup.View);
                        if (viewLogic != null)
                        {
                            intPerformerId = viewLogic.property.intServerUID;
                        }
                        fightProxy.Send20003(intPerformerId, intPerfromId, (byte)btPhase);
                        
                        // On the server path only the direction and forces are stored, with no
                        // trigger set here. On the local path below, the hit effect also plays and
                        // m_Suff is triggered.
                        if (this.objSprite.strGroupTag == SpriteGroup.Monster)
                        {
                            SpriteAppearLogic appearLogic = spriteObj.logic<SpriteAppearLogic>(LogicGroup.Appear);
                            appearLogic.m_Suff.header = (this.objSprite.position - spriteObj.position).normalized;
                            appearLogic.m_Suff.fltHorForce = info.m_fltSufHorFroce;
                            appearLogic.m_Suff.fltVerForce = info.m_fltSufVerFroce;
                        }
                    }
                    else
                    {
                        if (this.objSprite.strGroupTag == SpriteGroup.Monster)
                        {
                            DoLocalAttackAction(this.objSprite, spriteObj, 1);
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
    }
}
