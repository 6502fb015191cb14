/*
 * Runs a performance made of one phase plus an optional range. SpriteCombinPerfrom adds up the
 * ticks into its own elapsed time and hands that to both parts, so their deltaTime means time
 * since this performance started. Once the phase reports it has finished, the range is no longer
 * ticked. CombinRangePerfrom forwards each lifecycle call to every range in its list, in order.
 */
using System.Collections.Generic;

namespace Game.Brivotra
{
    public class CombinRangePerfrom
    {
        private List<CSpriteRangePerfrom> m_listCombin = new List<CSpriteRangePerfrom>();

        public CombinRangePerfrom(List<CSpriteRangePerfrom> listRange)
        {
            // The passed list is used as is and replaces the empty default.
            m_listCombin = listRange;
        }

        public void OnStart(NxSpriteObj objSpirit)
        {
            for (int i = 0; i < m_listCombin.Count; i++)
            {
                m_listCombin[i].OnStart(objSpirit);
            }
        }

        public void OnProcess(NxSpriteObj objSpirit, float curTime, float deltaTime, float tick)
        {
            for (int i = 0; i < m_listCombin.Count; i++)
            {
                m_listCombin[i].OnProcess(objSpirit, curTime, deltaTime, tick);
            }
        }

        public void OnEnd(NxSpriteObj objSpirit)
        {
            for (int i = 0; i < m_listCombin.Count; i++)
            {
                m_listCombin[i].OnEnd(objSpirit);
            }
        }
    }

    public class SpriteCombinPerfrom : ISpritePerfrom
    {
        private ISpritePhasePerfrom m_pPhase;
        private CSpriteRangePerfrom m_pRange;
        private float m_curPhaseDelta;

        public SpriteCombinPerfrom(ISpritePhasePerfrom pPhase, CSpriteRangePerfrom pRange)
        {
            m_pPhase = pPhase;
            // Only the phase receives a back-reference; the range is not told about its parent.
            m_pPhase.parentPerfrom = this;
            m_pRange = pRange;
            m_pPhase.parentPerfrom = this;

            m_curPhaseDelta = 0.0f;
        }

        public bool OnStart(NxSpriteObj objSpirit)
        {
            m_pPhase.OnStart(objSpirit);
            if (m_pRange != null)
            {
                m_pRange.OnStart(objSpirit);
            }

            return true;
        }

        public bool OnProcess(NxSpriteObj objSpirit, float curTime, float tick)
        {
            // For example, ticks of 0.1, 0.1 and 0.2 give elapsed times of 0.1, 0.2 and 0.4.
            m_curPhaseDelta += tick;

            // The phase runs first. On the tick where it ends, the range is skipped and false
            // tells the caller to stop.
            if (false == m_pPhase.OnProcess(objSpirit, curTime, m_curPhaseDelta, tick))
                return false;

            if (m_pRange != null)
            {
                m_pRange.OnProcess(objSpirit, curTime, m_curPhaseDelta, tick);
            }

            return true;
        }

        public void OnEnd(NxSpriteObj objSpirit)
        {
            m_pPhase.OnEnd(objSpirit);
            if (m_pRange != null)
            {
                m_pRange.OnEnd(objSpirit);
            }
        }
    }
}
