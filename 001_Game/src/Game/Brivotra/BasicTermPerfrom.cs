/*
 * Default skill-phase segment. Start and end do nothing, and processing always returns Hold, so a
 * segment that does not override OnProcess never finishes by itself. parentPhase holds the phase
 * that owns the segment.
 */
namespace Game.Brivotra
{
    ///基础逻辑分段
    public class BasicTermPerfrom : ISpriteTermPerfrom
    {
        ISpritePhasePerfrom m_parentPhase;

        public BasicTermPerfrom()
        {
        }

        public virtual void OnStart(NxSpriteObj objSpirit)
        {
        }

        public virtual void OnEnd(NxSpriteObj objSpirit)
        {
        }

        public virtual SpritePhaseState OnProcess(NxSpriteObj objSpirit, float curTime, float deltaTime, float tick)
        {
            return SpritePhaseState.Hold;
        }

        ///parentPhase状态(Get,Set)
        public ISpritePhasePerfrom parentPhase
        {
            get
            {
                return m_parentPhase;
            }
            set
            {
                m_parentPhase = value;
            }
        }
    }
}
