/*
 * Carries the flag that TargetFreeState consumes; it resets the flag to false when it reads it as
 * true.
 */
namespace Game.Brivotra
{
    public class FreeM : LogicMVo
    {
        private bool m_bTrigger;
        public bool bTrigger
        {
            get { return m_bTrigger; }
            set { m_bTrigger = value; }
        }

        public FreeM(BasicObjLogic logic) : base(logic) { }
    }
}
