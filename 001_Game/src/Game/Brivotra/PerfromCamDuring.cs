/*
 * A phase sub-effect that stores a camera type number, but its start, tick and end hooks are
 * empty, so adding it to a phase changes nothing.
 */
namespace Game.Brivotra
{
    public class PerfromCamDuring : BasicDuringPerfrom
    {
        private int m_intCamType;

        public PerfromCamDuring(int intCamType)
        {
            m_intCamType = intCamType;
        }

        public override void OnStart(NxSpriteObj objSpirit)
        {
        }

        public override void OnProcess(NxSpriteObj objSpirit, float curTime, float deltaTime, float tick)
        {
        }

        public override void OnEnd(NxSpriteObj objSpirit)
        {
        }
    }
}
