/*
 * Adds an owner field and property to BaseState for states tied to an NxObj. They hide BaseState's
 * members of the same name, so which field is read depends on the static type used.
 */
namespace Game.Brivotra
{
    public class BaseObjState : BaseState
    {
        /// <summary>
        /// NxObj 状态基类  附带 一个NxObj的拥有者
        /// </summary>
        private NxObj m_objOwner;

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

    }
}
