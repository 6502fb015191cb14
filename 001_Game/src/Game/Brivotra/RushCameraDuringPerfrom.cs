/*
 * Once the start time is reached, merges a rush camera strategy into the scene camera, passing the
 * durations, the range and the caster's heading at that moment. The merge happens once for each
 * instance.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public class RushCameraDuringPerfrom : BasicDuringPerfrom
    {                
        private float m_fltStartTime;
        private float m_fltToDuration;
        private float m_fltBackDuration;
        private float m_fltRange;     
        private float m_fltBackStartT;
        /// <summary>
        /// Set in DoStake and never cleared, OnEnd included, so a reused instance does not rush
        /// again.
        /// </summary>
        private bool m_bTrriger = false;

        public RushCameraDuringPerfrom(float fltStartTime,float toDuration,float backStartT,float backDuration,float range)
        {
            m_fltStartTime = fltStartTime;
            m_fltToDuration = toDuration;
            m_fltBackStartT = backStartT;
            m_fltBackDuration = backDuration;
            m_fltRange = range;            
        }
        public override void OnStart(NxSpriteObj objSpirit)
        {
            if (m_fltStartTime <= 0)
            {
                DoStake(objSpirit);
            }
        }
        public override void OnProcess(NxSpriteObj objSpirit, float curTime, float deltaTime, float tick)
        {
            if (deltaTime >= m_fltStartTime)
            {
                DoStake(objSpirit);
            }
        }
        public override void OnEnd(NxSpriteObj objSpirit)
        {            
        }

        private void DoStake(NxSpriteObj objSpirit)
        {
            if (!m_bTrriger)
            {
                m_bTrriger = true;
                // The back start is made relative to the rush start; for example, start 0.3 and
                // back start 1.0 give 0.7.
                objSpirit.mapObj.objScene.camera.MergeBranchStrategy(string.Empty,
                    new RushCameraStrategy(m_fltToDuration, m_fltBackStartT-m_fltStartTime,m_fltBackDuration, m_fltRange, objSpirit.header));
            }
        }  
    }
}
