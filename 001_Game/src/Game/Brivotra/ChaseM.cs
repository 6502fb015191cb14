/*
 * Holds the sprite that a PlayerTargetLogic is chasing.
 */
namespace Game.Brivotra
{
    public class ChaseM : LogicMVo
    {
        private NxSpriteObj m_objChase;
        public NxSpriteObj objChase
        {
            get { return m_objChase; }
            set
            {
                m_objChase = value;
                // Only a non-null target clears bLazy on the owning logic; setting null leaves it
                // unchanged.
                if (value != null)
                {
                    m_logic.bLazy = false;
                }
            }
        }

        public ChaseM(PlayerTargetLogic logic) : base(logic) { }
    }
}
