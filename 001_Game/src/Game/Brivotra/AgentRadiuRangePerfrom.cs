/*
 * A circle of fltRadius that travels forward. It starts at the caster's position and heading,
 * captured in OnStart, and once fltStartTime has passed it is pushed along that heading at
 * fltDistance/fltKeepTime units per second. Each sprite is reported at most once per instance
 * through m_listTaken, so it is not hit again when later checks overlap it.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Game.Brivotra
{
    public class AgentRadiuRangePerfrom : AgentBasicRangePerfrom
    {
        float m_fltDistance;
        float m_fltStartTime;
        float m_fltSpeed;
        /// <summary>
        /// Sprites already reported. The list is not cleared in OnEnd, so a sprite that was hit
        /// once stays excluded for the life of this object.
        /// </summary>
        List<NxSpriteObj> m_listTaken = new List<NxSpriteObj>();

        public AgentRadiuRangePerfrom(float fltRadius, float fltStartTime, float fltDistance, float fltKeepTime)
            : base(new CCricleRegion(fltRadius))
        {
            m_fltDistance = fltDistance;
            // Units per second. For example, distance 6 over keep time 2 gives 3, so 1.5 s after
            // the start time the circle sits 4.5 units ahead.
            m_fltSpeed = fltDistance / fltKeepTime;
            m_fltStartTime = fltStartTime;
        }

        public override void OnStart(NxSpriteObj objSpirit)
        {
            m_position = objSpirit.position;
            m_header = objSpirit.header;
            m_altitude = objSpirit.altitude;

            // With a positive start time, a check at zero offset runs here first. The
            // unconditional check that follows uses the same origin, so every sprite it finds is
            // already taken and it reports nothing new.
            if (0.0f < m_fltStartTime)
            {
                DoRang(objSpirit, 0.0f);
            }

            List<NxSpriteObj> listRange = MakeRange(objSpirit, m_position, m_header, m_altitude);
            List<NxSpriteObj> tList = new List<NxSpriteObj>();
            for (int i = 0; i < listRange.Count; i++)
            {
                if (false == m_listTaken.Contains(listRange[i]))
                {
                    tList.Add(listRange[i]);
                    m_listTaken.Add(listRange[i]);
                }
            }
            if (0 < tList.Count)
            {
                MakeSuffer(objSpirit, tList);
            }
        }

        public override void OnProcess(NxSpriteObj objSpirit, float curTime, float deltaTime, float tick)
        {
            // deltaTime is the elapsed phase time, so the offset grows with the time spent past
            // fltStartTime.
            if (deltaTime >= m_fltStartTime)
            {
                DoRang(objSpirit, deltaTime - m_fltStartTime);
            }
        }

        public override void OnEnd(NxSpriteObj objSpirit)
        {
            base.OnEnd(objSpirit);
        }

        /// <summary>
        /// Uses the same de-duplication as OnStart, with the circle moved fltDelta times the speed
        /// along the stored heading. Only newly touched sprites reach MakeSuffer.
        /// </summary>
        private void DoRang(NxSpriteObj objSpirit, float fltDelta)
        {
            List<NxSpriteObj> listRange = MakeRange(objSpirit, m_position, m_header, m_altitude, fltDelta * m_fltSpeed);
            List<NxSpriteObj> tList = new List<NxSpriteObj>();
            for (int i = 0; i < listRange.Count; i++)
            {
                if (false == m_listTaken.Contains(listRange[i]))
                {
                    tList.Add(listRange[i]);
                    m_listTaken.Add(listRange[i]);
                }
            }
            if (0 < tList.Count)
            {
                MakeSuffer(objSpirit, tList);
            }
        }
    }
}
