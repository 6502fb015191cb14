/*
 * Gives a default for every state hook the StateMachine calls. RegisterState fills strState and
 * machine before OnRegister runs. A subclass overrides only the hooks it needs. With these
 * defaults, the state is finished after one OnProcess call, and any break list that names it will
 * pick it.
 */
namespace Game.Brivotra
{
    public class BaseState : IState
    {
        private NxObj m_objOwner;
        private int m_strState;
        private StateMachine m_machine;

        public int strState
        {
            get
            {
                return m_strState;
            }
            set
            {
                m_strState = value;
            }
        }

        public StateMachine machine
        {
            get
            {
                return m_machine;
            }
            set
            {
                m_machine = value;
            }
        }

        public NxObj objOwner
        {
            get
            {
                return m_objOwner;
            }
            set
            {
                m_objOwner = value;
            }
        }

        /// <summary>
        /// Called once by RegisterState after strState and machine are set, so an override can
        /// already use its id and machine.
        /// </summary>
        public virtual void OnRegister()
        {
        }
        /// <summary>
        /// Returning true means a Suspend break list that names this state will switch to it the
        /// first time it is checked.
        /// </summary>
        public virtual bool BreakCondition(float curTime, IState fromState)
        {
            return true;
        }
        public virtual StateChange onStart(float curTime)
        {
            return StateChange.Success;
        }
        public virtual StateChange onEnd(float curTime)
        {
            return StateChange.Success;
        }
        /// <summary>
        /// End makes the machine move on to the node's intNextId after a single OnProcess call.
        /// Hold would keep this state current.
        /// </summary>
        public virtual StateProc OnProcess(float curTime, float deltaTime, float tick)
        {
            return StateProc.End;
        }

        public virtual void OnRender(float curTime, float tick) { }
        public virtual void OnPause(float curTime) { }
        public virtual void OnResume(float curTime) { }
    }
}
