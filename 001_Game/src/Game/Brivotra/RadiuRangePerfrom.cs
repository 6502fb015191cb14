/*
 * Uses a circular region whose centre moves forward along the caster's heading at a constant speed
 * (distance over keep time) once the start time passes. Each sprite is reported to the event at
 * most once for each instance, through m_listTaken.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Game.Brivotra
{
    public class RadiuRangePerfrom : BasicRangePerfrom
    {
        private float m_fltDistance;//距离
        private float m_fltStartTime;
        private float m_fltSpeed;

        /// <summary>
        /// Only ever added to; nothing in this class clears it, so a sprite hit once is skipped for
        /// the lifetime of the instance.
        /// </summary>
        private List<NxSpriteObj> m_listTaken = new List<NxSpriteObj>();

        public RadiuRangePerfrom(float fltRadius, float fltStartTime, float fltDistance, float fltKeepTime)
            : base(new CCricleRegion(fltRadius))
        {
            m_fltDistance = fltDistance;
            // For example, distance 6 over keep time 2 gives a speed of 3, so 0.5 s after the
            // start time the centre sits 1.5 ahead.
            m_fltSpeed = fltDistance / fltKeepTime;
            m_fltStartTime = fltStartTime;
        }
        public override void OnStart(NxSpriteObj objSpirit)
        {
            base.OnStart(objSpirit);
            // With a positive start time, a zero-offset check runs now and then again just below;
            // the second one finds only sprites not already taken.
            if (0 < m_fltStartTime)
            {
                DoRang(objSpirit, 0f);
            }
            List<NxSpriteObj> listSelf = MakeRange(objSpirit, objSpirit.position, objSpirit.header);
            List<NxSpriteObj> listTemp = new List<NxSpriteObj>();
            for (int i = 0; i < listSelf.Count; i++)
            {
                if (!m_listTaken.Contains(listSelf[i]))
                {
                    listTemp.Add(listSelf[i]);
                    m_listTaken.Add(listSelf[i]);
                }
            }
            if (0 < listTemp.Count)
            {
                MakeSuffer(objSpirit, listTemp);
            }
        }
        public override void OnProcess(NxSpriteObj objSpirit, float curTime, float deltaTime, float tick)
        {
            // There is no upper bound, so the centre keeps moving past m_fltDistance for as long
            // as OnProcess is called.
            if (deltaTime >= m_fltStartTime)
            {
                DoRang(objSpirit, deltaTime - m_fltStartTime);
            }
        }

        public override void OnEnd(NxSpriteObj objSpirit)
        {
            base.OnEnd(objSpirit);
        }

        private void DoRang(NxSpriteObj objSpirit, float fltDelta)
        {
            // The offset is measured from the caster's current position and heading on each tick,
            // so the circle follows the caster.
            List<NxSpriteObj> listTarget = MakeRange(objSpirit, objSpirit.position, objSpirit.header, fltDelta * m_fltSpeed);
            List<NxSpriteObj> listTemp = new List<NxSpriteObj>();
            for (int i = 0; i < listTarget.Count; i++)
            {
                if (!m_listTaken.Contains(listTarget[i]))
                {
                    listTemp.Add(listTarget[i]);
                    m_listTaken.Add(listTarget[i]);
                }
            }
            if (0 < listTemp.Count)
            {
                MakeSuffer(objSpirit, listTemp);
            }            
        }
    }
}
