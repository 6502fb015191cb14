/*
 * A timed phase with a list of sub-effects and an optional dash. It links each sub-effect back to
 * itself and starts and ends them together. Each tick it moves the sprite along its heading while
 * dash distance remains, then ticks every sub-effect until the elapsed time reaches fltKeepTime,
 * after which it returns false.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Game.Brivotra
{
    public class SpritePhasePerfrom : ISpritePhasePerfrom
    {
        /// <summary>
        /// The number of sub-effects, which is zero when the list is null.
        /// </summary>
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
        /// The dash moves speed*tick along the header until it has covered the distance; the last
        /// step covers only what is left.
        /// </summary>
        public bool OnProcess(NxSpriteObj objSpirit, float curTime, float deltaTime, float tick)
        {
            if (0.0f < m_fltDistance)
            {
                // For example, with speed 10, tick 0.1 and 0.3 remaining, the sprite moves 0.3 and
                // the remainder drops to -0.7, which ends the dash. OnStart does not restore the
                // distance, so the dash runs only once per instance.
                objSpirit.position += Mathf.Min(m_fltSpeed * tick, m_fltDistance) * objSpirit.header.normalized;
                m_fltDistance -= m_fltSpeed * tick;
            }

            // Movement happens before the time check, so the final tick still moves the sprite,
            // but the sub-effects get no tick for it.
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
