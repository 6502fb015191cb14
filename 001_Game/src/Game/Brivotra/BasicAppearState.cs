/*
 * Base class for the appearance states. It lazily caches the owning sprite and its Appear logic.
 * Its defaults refuse entry and end processing at once.
 */
using UnityEngine;
using Game.Brivotra;

namespace Game.Brivotra
{
    public class BasicAppearState : BaseObjState
    {
        private NxSpriteObj m_objSprite;
        private SpriteAppearLogic m_activeLogic;

        protected NxSpriteObj objSprite
        {
            get
            {
                if (m_objSprite == null)
                {
                    m_objSprite = (NxSpriteObj)this.objOwner;
                }
                return m_objSprite;
            }
        }
        protected SpriteAppearLogic activeLogic
        {
            get
            {
                if (m_activeLogic == null && objSprite != null)
                {
                    m_activeLogic = objSprite.logic<SpriteAppearLogic>(LogicGroup.Appear);
                }
                return m_activeLogic;
            }
        }

        public override bool BreakCondition(float curTime, IState fromState)
        {
            return false;
        }
        public override StateChange onStart(float curTime)
        {
            return StateChange.Success;
        }
        public override StateChange onEnd(float curTime)
        {
            // Clearing the cache forces a fresh lookup after each exit. Subclasses that override
            // onEnd without calling base keep the old reference; of the states shown, only
            // AppearDeadState calls this.
            m_activeLogic = null;
            return StateChange.Success;
        }
        public override StateProc OnProcess(float curTime, float deltaTime, float tick)
        {
            return StateProc.End;
        }
        public override void OnRender(float curTime, float tick)
        {

        }
        public override void OnRegister()
        {

        }
    }
}
