/*
 * State base for sprite objects that ends after one tick and can never be picked as a break-in
 * target unless BreakCondition is overridden. Its sprite accessor casts the owner once and caches
 * the result.
 */
namespace Game.Brivotra
{
    public class BasicSpriteState : BaseObjState
    {
        /// <summary>
        /// 状态基类  附带 一个NxSpriteObj精灵
        /// </summary>
        private NxSpriteObj m_objSprite;
        /// <summary>
        /// Lazily casts objOwner, read through BaseObjState's property, to NxSpriteObj. An owner of
        /// another type throws InvalidCastException. A null owner is not cached, so the cast is
        /// retried on the next access.
        /// </summary>
        protected NxSpriteObj objSprite
        {

            get
            {
                if (m_objSprite == null)
                {
                    m_objSprite = (NxSpriteObj)objOwner;
                }
                return m_objSprite;
            }
        }

        /// <summary>
        /// False means a StateMachine Suspend pass never switches into this state, even when a
        /// break list names it.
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

        /// <summary>
        /// End sends the machine to this node's intNextId on the first OnProcess call.
        /// </summary>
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
