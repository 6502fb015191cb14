/*
 * A skill segment that holds while its keep time is greater than deltaTime and ends once deltaTime
 * reaches it. With a keep time of 1.5, a deltaTime of 1.2 holds and 1.5 ends.
 */
using UnityEngine;

namespace Game.Brivotra
{
    /// 1 时间分段
    public class TimeTermPerfrom : BasicTermPerfrom
    {
        /// 时间
        float m_fltKeepTime;

        public TimeTermPerfrom(float fltKeepTime)
        {
            m_fltKeepTime = fltKeepTime;
        }

        public override SpritePhaseState OnProcess(NxSpriteObj objSpirit, float curTime, float deltaTime, float tick)
        {
            if (m_fltKeepTime > deltaTime)
            {
                return SpritePhaseState.Hold;
            }

            return SpritePhaseState.End;
        }
    }
}
