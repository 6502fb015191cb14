/*
 * A do-nothing base for a phase's timed sub-effects. It stores the owning phase and provides empty
 * start, tick and end hooks for subclasses to override as needed.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public class BasicDuringPerfrom : ISpriteDuringPerfrom
    {
        public ISpritePhasePerfrom parentPhase { get { return m_parentPhase; } set { m_parentPhase = value; } }
        private ISpritePhasePerfrom m_parentPhase;

        public BasicDuringPerfrom()
        {
        }

        public virtual void OnStart(NxSpriteObj objSpirit)
        {
        }

        public virtual void OnProcess(NxSpriteObj objSpirit, float curTime, float deltaTime, float tick)
        {
        }

        public virtual void OnEnd(NxSpriteObj objSpirit)
        {
        }
    }
}
