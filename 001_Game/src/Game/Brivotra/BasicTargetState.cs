/*
 * Base for the player-target states: it lazily finds the owning sprite and its PlayerTargetLogic,
 * whose shared FreeM, ChaseM and DeputeM objects the subclasses read and write. Its defaults never
 * report a break condition, start and end with Success, and end on the first OnProcess.
 */
using Game.Brivotra;

namespace Game.Brivotra
{
    public class BasicTargetState : BaseObjState
    {
        private NxSpriteObj m_objSprite;
        protected NxSpriteObj objSprite
        {
            get
            {
                if (m_objSprite == null)
                {
                    // The as cast yields null when the owner is not an NxSpriteObj; the field then
                    // stays null and the cast is tried again on the next access.
                    m_objSprite = objOwner as NxSpriteObj;
                }
                return m_objSprite;
            }
        }

        private PlayerTargetLogic m_activeLogic;
        protected PlayerTargetLogic activeLogic
        {
            get
            {
                if (m_activeLogic == null && objSprite != null)
                {
                    m_activeLogic = objSprite.logic<PlayerTargetLogic>(LogicGroup.PlayerTarget);
                }
                return m_activeLogic;
            }
        }

        /// <summary>
        /// 中断条件
        /// </summary>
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
