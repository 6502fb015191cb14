/*
 * Base class for the guard AI states. It lazily caches the owning sprite and that sprite's AIGuard
 * logic. Its defaults refuse entry, end processing at once and render nothing.
 */
using UnityEngine;
using Game.Brivotra;

namespace Game.Brivotra
{
    public class BaseAIGuardState : BaseObjState
    {
        private NxSpriteObj m_objSprite;
        private SpriteAIGuardLogic m_activeLogic;

        /// <summary>
        /// The cast throws if the owner is not an NxSpriteObj; a null owner stays null and is
        /// looked up again on the next access.
        /// </summary>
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
        /// <summary>
        /// Once found, the guard logic is kept for the life of the state object; nothing here
        /// clears it.
        /// </summary>
        protected SpriteAIGuardLogic activeLogic
        {
            get
            {
                if (m_activeLogic == null && objSprite != null)
                {
                    m_activeLogic = objSprite.logic<SpriteAIGuardLogic>(LogicGroup.AIGuard);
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
