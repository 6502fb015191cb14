using System.Collections.Generic;
using UnityEngine;

namespace Game.Brivotra
{
    /// <summary>
    /// Timed phase with an optional forward dash. It finishes once the elapsed deltaTime reaches
    /// fltKeepTime.
    /// </summary>
    public class SpritePhasePerfrom : ISpritePhasePerfrom
    {
        public int PhaseCount { get { return (m_pListDuring == null) ? 0 : m_pListDuring.Count; } }
        public ISpritePerfrom parentPerfrom { get { return m_parentPerfrom; } set { m_parentPerfrom = value; } }

        private ISpritePerfrom m_parentPerfrom;
        private List<ISpriteDuringPerfrom> m_pListDuring;
        private float m_fltKeepTime = 0.0f;
        private float m_fltDistance = 0.0f;
        private float m_fltSpeed = 0.0f;

        public SpritePhasePerfrom(List<ISpriteDuringPerfrom> pListDuring, float fltKeepTime,
            float fltDistance = 0.0f, float fltSpeed = 0.0f)
        {
            m_pListDuring = pListDuring;
            for (int i = 0; i < m_pListDuring.Count; i++)
            {
                m_pListDuring[i].parentPhase = this;
            }
            m_fltKeepTime = fltKeepTime;
            m_fltDistance = fltDistance;
            m_fltSpeed = fltSpeed;
        }

        public void OnStart(NxSpriteObj objSpirit)
        {
            for (int i = 0; i < m_pListDuring.Count; i++)
            {
                m_pListDuring[i].OnStart(objSpirit);
            }
        }

        /// <summary>
        /// The dash moves speed*tick along the header until the remaining distance is no longer
        /// positive, so the last step can go past it. With speed 10, tick 0.1 and distance 0.5, it
        /// moves 1 per tick for 5 ticks.
        /// </summary>
        public bool OnProcess(NxSpriteObj objSpirit, float curTime, float deltaTime, float tick)
        {
            if (0.0f < m_fltDistance)
            {
                objSpirit.position += m_fltSpeed * objSpirit.header.normalized * tick;
                m_fltDistance -= m_fltSpeed * tick;
            }

            // The move is applied before the end check, so the final tick still moves the sprite.
            if (m_fltKeepTime <= deltaTime)
                return false;

            for (int i = 0; i < m_pListDuring.Count; i++)
            {
                m_pListDuring[i].OnProcess(objSpirit, curTime, deltaTime, tick);
            }

            return true;
        }

        public void OnEnd(NxSpriteObj objSpirit)
        {
            for (int i = 0; i < m_pListDuring.Count; i++)
            {
                m_pListDuring[i].OnEnd(objSpirit);
            }
        }
    }
}
