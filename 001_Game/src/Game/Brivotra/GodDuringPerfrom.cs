/*
 * Spawns a summoned agent model at the caster's position and drives a range logic from that
 * agent's lifetime. The agent's per-tick callback adds up elapsed time and feeds it to the range's
 * OnProcess, and the agent's destroy callback ends the range. Range hits come back to
 * OnRangeCallback, which acts only for the local player's caster. There, live targets of a server
 * range are sent to the fight proxy, and live and dead targets get knockback or death data written
 * into their appearance logic. For other sprites, the agent is spawned only at image quality 2
 * with skill effects shown.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Game.Brivotra
{
    public class GodDuringPerfrom : BasicDuringPerfrom    
    {
        private string m_strModePrefab = string.Empty;
        private string m_strItemPoolType = string.Empty;
        private string m_strActive = string.Empty;
        /// <summary>
        /// The caster captured in DoStake; the agent and range callbacks use it later instead of a
        /// parameter.
        /// </summary>
        private NxSpriteObj objSprite;
        private int m_intPerformId;
        private int m_intPhaseId;
        private FightingProxy fightProxy;
        private CombinRangePerfrom range;
        /// <summary>
        /// Time since the agent spawned: reset in DoStake, advanced by each agent tick, and passed
        /// to the range as its deltaTime.
        /// </summary>
        private float deltaTime;
        private float m_existTime;
        private float m_fltTime;
        private bool m_bHaveDone;
        private AgentElement m_agentElement;

        public GodDuringPerfrom(string strFigure, string strActive, float existTime, int intPerformId, int intPhaseId)
        {
            m_strModePrefab = strFigure;
            // The pool type is fixed here whatever the caller wants.
            m_strItemPoolType = "Monster";
            m_strActive = strActive;
            m_existTime = existTime;
            m_intPerformId = intPerformId;
            m_intPhaseId = intPhaseId;
            // The proxy is looked up once by the name "Fight" and is used only when hits are
            // reported.
            fightProxy = (FightingProxy)PureMVC.Patterns.Facade.Instance.RetrieveProxy("Fight");
        }

        public override void OnStart(NxSpriteObj objSpirit)
        {
            // The local player always spawns the agent, whatever the quality settings.
            if (objSpirit.strGroupTag == SpriteGroup.SelfPlayer)
            {
                DoStake(objSpirit);
                return;
            }
            int intImageQuality = QualitySetting.Instance.imageQuality;
            bool bHideSkillEff = QualitySetting.Instance.bHideSkillEffect; 

            // Other sprites spawn it only when image quality is exactly 2 and skill effects are
            // not hidden.
            if (2 == intImageQuality && !bHideSkillEff)
            {
                DoStake(objSpirit);
            }
            return;
        }        

        /// <summary>
        /// If the caster has no view logic, this returns before the range is created, so no agent
        /// or range exists for this run.
        /// </summary>
        private void DoStake(NxSpriteObj objSpirit)
        {            
            objSprite = objSpirit;
            SpriteViewLogic spriteView = objSpirit.logic<SpriteViewLogic>(LogicGroup.View);
            if (spriteView == null)
            {
                return;
            }
            // The anchor copies the caster's position and heading at spawn time with height 0, so
            // the agent stays where it was placed.
            MapSuffaceAnchor anchor = new MapSuffaceAnchor(objSpirit.mapObj, objSpirit.position, objSpirit.header, 0);
            // The model owns the lifetime (m_existTime) and the per-tick callback; the destroy
            // callback goes to AddAgentView.
            NxGodAgentModel model = new NxGodAgentModel(m_strModePrefab, m_strItemPoolType, m_existTime, OnAgentProcess);
            m_agentElement = spriteView.AddAgentView(model, anchor, m_strActive, 1.0f, QualitySetting.Instance.imageQuality, OnAgentDestroy);
            // Reset before the range starts, so the range sees time counted from this spawn.
            deltaTime = 0;
            range = PerformFactory.CreateAgentRange(m_intPerformId, m_intPhaseId, OnRangeCallback);
            range.OnStart(objSprite);
        }

        private void OnAgentProcess(float curTime, float tick)
        {
            // Cumulative, for example ticks of 0.02 and 0.03 give a deltaTime of 0.05 on the
            // second call.
            deltaTime += tick;
            range.OnProcess(objSprite, curTime, deltaTime, tick);
        }

        private void OnAgentDestroy()
        {
            range.OnEnd(objSprite);
        }

        /// <summary>
        /// Receives each batch of sprites that the agent's range reports, together with that
        /// range's presentation info.
        /// </summary>
        private void OnRangeCallback(List<NxSpriteObj> listSpirit, RangInfo info)
        {
            // Non-local casters return here, so only the local client reports hits and plays the
            // reactions.
            if (objSprite == null || !objSprite.valid || objSprite.strGroupTag != SpriteGroup.SelfPlayer)
            {
                return;
            }
            SpriteViewLogic myView = objSprite.logic<SpriteViewLogic>(LogicGroup.View);
            SpriteAppearLogic appear = objSprite.logic<SpriteAppearLogic>(LogicGroup.Appear);
            if (myView == null || appear == null)
            {
                return;
            }
            List<NxSpriteObj> listHit = new List<NxSpriteObj>();
            List<NxSpriteObj> listDead = new List<NxSpriteObj>();
            List<NxSpriteObj> listClient = new List<NxSpriteObj>();
            int intPerformID = m_intPerformId;
            int intPhaseID = m_intPhaseId;
            
            for (int i = 0; i < listSpirit.Count; i++)
            {
                NxSpriteObj obj = listSpirit[i];
                // Null, invalid or appearance-less sprites are skipped and fall into none of the
                // three lists.
                if (obj == null || !obj.valid)
                {
                    continue;
                }
                SpriteAppearLogic targetAppear = obj.logic<SpriteAppearLogic>(LogicGroup.Appear);
                if (targetAppear == null)
                {
                    continue;
                }
                // Live targets are split by where the range is judged: server ranges go to listHit
                // and are reported, client ranges go to listClient and are only shown; dead
                // targets go to listDead.
                if (targetAppear.curStateId != SpiritAppearId.Dead)
                {
                    if (info.m_bServerRange)
                    {
                        listHit.Add(obj);
                    }
                    else
                    {
                        listClient.Add(obj);
                    }
                    
                }
                else
                {
                    listDead.Add(obj);
                }
            }

            if (info.m_bServerRange)
            {
                // Sent whenever the range is a server range, even when listHit is empty, for
                // example when every target was already dead.
                fightProxy.Send20001(intPerformID, intPhaseID, listHit.ToArray());
            }

            //客户端死亡表演
            int targetGroupTag = myView.property.intCareer;
            // The direction written here points from the target toward the caster. Knockback
            // forces are stored, but only the death state's trigger is set.
            for (int i = 0; i < listDead.Count; i++)
            {
                NxSpriteObj target = listDead[i];

                SpriteAppearLogic appearLogic = target.logic<SpriteAppearLogic>(LogicGroup.Appear);
                appearLogic.m_Suff.header = (objSprite.position - target.position).normalized;
                appearLogic.m_Suff.fltHorForce = info.m_fltSufHorFroce;
                appearLogic.m_Suff.fltVerForce = info.m_fltSufVerFroce;


                appearLogic.m_Dead.header = (objSprite.position - target.position).normalized;
                appearLogic.m_Dead.bTrigger = true;
            }
            //客户端攻击表演
            for (int i = 0; i < listClient.Count; i++)
            {
                NxSpriteObj target = listClient[i];
                SpriteViewLogic targetView = target.logic<SpriteViewLogic>(LogicGroup.View);                
                // Hit reactions for live targets play only when the caster's view property marks
                // it as a perform type; otherwise these targets get no reaction.
                if (myView != null && myView.property.bIsPerformType)
                {                    
                    SpriteAppearLogic appearLogic = target.logic<SpriteAppearLogic>(LogicGroup.Appear);
                    appearLogic.m_Suff.header = (objSprite.position - target.position).normalized;
                    appearLogic.m_Suff.fltHorForce = info.m_fltSufHorFroce;
                    appearLogic.m_Suff.fltVerForce = info.m_fltSufVerFroce;
                    appearLogic.m_Suff.bTrigger = true;
                }
            }
            //服务器攻击表演
            for (int i = 0; i < listHit.Count; i++)
            {
                NxSpriteObj target = listHit[i];
                SpriteViewLogic targetView = target.logic<SpriteViewLogic>(LogicGroup.View);
                if (myView != null && myView.property.bIsPerformType)
                {
                    SpriteAppearLogic appearLogic = target.logic<SpriteAppearLogic>(LogicGroup.Appear);
                    appearLogic.m_Suff.header = (objSprite.position - target.position).normalized;
                    appearLogic.m_Suff.fltHorForce = info.m_fltSufHorFroce;
                    appearLogic.m_Suff.fltVerForce = info.m_fltSufVerFroce;
                    appearLogic.m_Suff.bTrigger = true;
                }
            }
            
        }

        /// <summary>
        /// Plays a hit effect from the caster's view on the edge of the sufferer that faces the
        /// attacker. For example, a sufferer at (0,0) with radius 0.5 and an attacker at (4,0) give
        /// an effect at (0.5,0) at height sufferer.height + 0.8, using the active name "hit_" +
        /// intCareer.
        /// </summary>
        protected void DoLocalAttackAction(NxSpriteObj attackObj, NxSpriteObj sufferObj, int intCareer)
        {
            if (objSprite != null && objSprite.valid)
            {
                SpriteViewLogic spriteView = objSprite.logic<SpriteViewLogic>(LogicGroup.View);
                if (spriteView != null)
                {
                    Vector2 effPosition = sufferObj.position + (attackObj.position - sufferObj.position).normalized* sufferObj.fltRadius;
                    Vector2 header = (attackObj.position - sufferObj.position).normalized;
                    float height = sufferObj.height + 0.8f;
                    MapSuffaceAnchor anchor = new MapSuffaceAnchor(attackObj.mapObj, effPosition, header, height);
                    NxSpriteModel effModel = new NxSpriteModel("Hit_Effect", "Mapping", null, 6);
                    spriteView.AddAgentView(effModel, anchor, "hit_" + intCareer, 1.0f, -1, null);
                }
            }
        }        
    }
}
