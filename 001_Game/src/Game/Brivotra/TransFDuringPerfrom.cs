/*
 * Swaps the sprite's appearance for an agent model: it hides the sprite's own view and shows the
 * model centred on it. The agent's destroy callback makes the view visible again, and OnEnd
 * removes the agent if it still exists. The local player always transforms; other sprites do so
 * only when image quality is not 0 and skill effects are shown.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public class TransFDuringPerfrom : BasicDuringPerfrom
    {
        private string m_strModePrefab = string.Empty;
        private string m_strItemPoolType = string.Empty;
        private string m_strActive = string.Empty;
        private float m_fltTime;
        private bool m_bHaveDone = false;
        private AgentElement m_agentElement;
        /// <summary>
        /// Kept so the destroy callback, which gets no arguments, can find the view to show again.
        /// </summary>
        private NxSpriteObj m_objSpirit;

        public TransFDuringPerfrom(string strFigure, string strActive)
        {
            m_strModePrefab = strFigure;
            m_strItemPoolType = "Monster";
            m_strActive = strActive;
        }

        public override void OnStart(NxSpriteObj objSpirit)
        {
            if (objSpirit.strGroupTag == SpriteGroup.SelfPlayer)
            {
                DoStake(objSpirit);
            }
            else
            {
                if (QualitySetting.Instance.imageQuality != 0 && !QualitySetting.Instance.bHideSkillEffect)
                {
                    DoStake(objSpirit);
                }
            }
        }

        public override void OnProcess(NxSpriteObj objSpirit, float curTime, float deltaTime, float tick)
        {            
        }

        public override void OnEnd(NxSpriteObj objSpirit)
        {
            m_bHaveDone = false;
            // The agent is removed only while the view is shown and not half, but the reference is
            // cleared either way.
            if (m_agentElement != null)
            {
                SpriteViewLogic spriteView = objSpirit.logic<SpriteViewLogic>(LogicGroup.View);
                if (spriteView != null && !spriteView.IsHalf() && spriteView.IsShow())
                {
                    spriteView.RemoveAgentView(m_agentElement);
                }
                m_agentElement = null;
            }
        }

        private void DoStake(NxSpriteObj objSpirit)
        {
            m_bHaveDone = true;
            SpriteViewLogic spriteView = objSpirit.logic<SpriteViewLogic>(LogicGroup.View);
            if (spriteView == null || spriteView.IsHalf() || !spriteView.IsShow())
            {
                return;
            }
            Vector2 position = objSpirit.position;
            if (!objSpirit.mapObj.terrain.IsStand(position))
            {
                position = objSpirit.position;
            }
            // The view is hidden before the agent is added, and only OnAgentDestroy sets it
            // visible again.
            spriteView.visible = false;
            NxSpriteModel model = new NxSpriteModel(m_strModePrefab, m_strItemPoolType, null, 0);
            FrameCenterAnchor anchor = new FrameCenterAnchor(objSpirit);
            m_objSpirit = objSpirit;
            m_agentElement = spriteView.AddAgentView(model, anchor, m_strActive, 1, QualitySetting.Instance.imageQuality, OnAgentDestroy);
        }

        private void OnAgentDestroy()
        {
            // Clearing m_objSpirit makes a second destroy callback do nothing.
            if (m_objSpirit != null)
            {
                SpriteViewLogic spriteView = m_objSpirit.logic<SpriteViewLogic>(LogicGroup.View);
                if (spriteView != null)
                {
                    spriteView.visible = true;
                }
                m_objSpirit = null;
            }
        }
    }
}
