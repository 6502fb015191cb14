/*
 * At the configured time, spawns a visual agent once for each run. Depending on the anchor type,
 * the agent is either placed on the map at a point ahead of the caster with a rotated heading, or
 * attached to the bottom of the caster's frame. Nothing is spawned when the view is half or
 * hidden, or when skill effects are hidden for any sprite but the local player.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public class StakeDuringPerfrom : BasicDuringPerfrom    
    {
        /// <summary>
        /// Compared with the anchor type passed to the constructor; any other value spawns nothing.
        /// </summary>
        public const string FollowMap = "0";
        public const string FollowModel = "1";

        private string m_strModePrefab = string.Empty;
        private string m_strItemPoolType = string.Empty;
        private float m_fltOffsize;
        private float m_fltOffAngle;
        private string m_strActive = string.Empty;
        private string m_strFollowType;

        private Vector2 m_header;
        private float m_fltTime;
        private bool m_bHaveDone;

        public StakeDuringPerfrom(string strModePrefab, string strItemPoolType, float fltTime, float fltOffsize, float fltOffAngle, string strActive, string strAnchorType)
        {
            m_strModePrefab = strModePrefab;
            m_strItemPoolType = strItemPoolType;
            m_fltOffsize = fltOffsize;
            m_strActive = strActive;
            m_fltOffAngle = fltOffAngle;
            m_fltTime = fltTime;
            m_strFollowType = strAnchorType;
        }
        public override void OnStart(NxSpriteObj objSpirit)
        {
            // Reset on each start so the stake fires again in the next run.
            m_bHaveDone = false;
            if (m_fltTime <= 0)
            {
                DoStake(objSpirit);
            }
        }
        public override void OnProcess(NxSpriteObj objSpirit, float curTime, float deltaTime, float tick)
        {
            if (!m_bHaveDone && m_fltTime <= deltaTime)
            {
                DoStake(objSpirit);
            }
        }
        public override void OnEnd(NxSpriteObj objSpirit)
        {
            
        }
        private void DoStake(NxSpriteObj objSpirit)
        {
            m_bHaveDone = true;
            // The view logic is used without a null check, so the caster must have one.
            SpriteViewLogic spriteView = objSpirit.logic<SpriteViewLogic>(LogicGroup.View);
            bool bPlayer = objSpirit.strGroupTag == SpriteGroup.SelfPlayer;
            // The local player ignores the hide-skill-effect setting.
            bool bHideSkillEff = bPlayer ? false : QualitySetting.Instance.bHideSkillEffect;
            if (spriteView.IsHalf() || !spriteView.IsShow() || bHideSkillEff)
            {
                return;
            }

            if (FollowMap == m_strFollowType)
            {
                // The offset scales header by m_fltOffsize without normalising it; a non-standable
                // point falls back to the caster's own position.
                Vector2 position = objSpirit.position + objSpirit.header * m_fltOffsize;
                if (!objSpirit.mapObj.terrain.IsStand(position))
                {
                    position = objSpirit.position;
                }
                NxSpriteModel model = null;
                if (bPlayer)
                {
                    model = new NxSpriteModel(m_strModePrefab, m_strItemPoolType, true, null, 0);
                }
                else
                {
                    model = new NxSpriteModel(m_strModePrefab, m_strItemPoolType, false, null, 5); 
                }
                // The angle rotates only the facing, not the placement computed above.
                Vector2 direction = UtilsV2Rotate.AntiClockWise(objSpirit.header, m_fltOffAngle);
                MapSuffaceAnchor anchor = new MapSuffaceAnchor(objSpirit.mapObj, position, direction, 0);
                spriteView.AddAgentView(model, anchor, m_strActive, 1, QualitySetting.Instance.imageQuality);
            }
            else if (FollowModel == m_strFollowType)
            {
                NxSpriteModel model = null;
                if (bPlayer)
                {
                    model = new NxSpriteModel(m_strModePrefab, m_strItemPoolType, true, null, 0);
                }
                else
                {
                    model = new NxSpriteModel(m_strModePrefab, m_strItemPoolType, false, null, 5);
                }
                // Attached to the caster's frame, so the visual follows the model instead of
                // staying on the map.
                FrameBottomAnchor anchor = new FrameBottomAnchor(objSpirit, 0, 0);
                spriteView.AddAgentView(model, anchor, m_strActive, 1, QualitySetting.Instance.imageQuality);
            }
        }        
    }
}
