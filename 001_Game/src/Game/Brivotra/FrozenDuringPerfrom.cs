/*
 * Freezes the sprite's movement between fltStartTime and fltEndTime by toggling the move logic's
 * frozen flag. m_intState tracks progress: 0 means waiting, 1 frozen, 2 released. OnEnd clears the
 * flag whenever move logic exists, so an interrupted phase does not leave the sprite frozen.
 */
namespace Game.Brivotra
{
    public class FrozenDuringPerfrom : BasicDuringPerfrom
    {
        float m_fltStartTime;
        float m_fltEndTime;
        SpriteMoveLogic movelogic;
        int m_intState;

        public FrozenDuringPerfrom(float fltStartTime, float fltEndTime)
        {
            m_fltStartTime = fltStartTime;
            m_fltEndTime = fltEndTime;
        }

        public override void OnStart(NxSpriteObj objSprite)
        {
            m_intState = 0;
            movelogic = objSprite.logic<SpriteMoveLogic>(LogicGroup.Move);
            if (0.0f >= m_fltStartTime)
            {
                m_intState = 1;
                if (movelogic != null)
                {
                    movelogic.m_Frozen.bFrozen = true;
                }
            }
        }

        public override void OnProcess(NxSpriteObj objSprite, float curTime, float deltaTime, float tick)
        {
            // The end is checked first. If one tick jumps from state 0 straight past the end time,
            // the freeze is never applied.
            if (m_fltEndTime <= deltaTime)
            {
                if (1 == m_intState)
                {
                    m_intState = 2;
                    if (movelogic != null)
                    {
                        movelogic.m_Frozen.bFrozen = false;
                    }
                }
            }
            else if (m_fltStartTime <= deltaTime && 0 == m_intState)
            {
                m_intState = 1;
                if (movelogic != null)
                {
                    movelogic.m_Frozen.bFrozen = true;
                }
            }
        }

        public override void OnEnd(NxSpriteObj objSprite)
        {
            if (movelogic != null)
            {
                movelogic.m_Frozen.bFrozen = false;
            }
        }
    }
}
