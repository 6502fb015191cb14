/*
 * Plays the death animation for a sprite and holds it there with movement frozen until the dead
 * flag's break bit is set. Entry comes from m_Dead.bTrigger and exit from m_Dead.bBreak. onEnd
 * clears both flags and unfreezes movement.
 */
using UnityEngine;

namespace Game.Brivotra
{
    ///复活动作
    public class AppearReBornState : BasicAppearState
    {
        /// 是否播放 倒地 动作
        bool m_bPlay;

        public AppearReBornState()
        {
        }

        public override bool BreakCondition(float curTime, IState fromState)
        {
            // The trigger is consumed on entry, so one death signal enters the state only once.
            if (activeLogic.m_Dead.bTrigger)
            {
                activeLogic.m_Dead.bTrigger = false;
                return true;
            }
            return false;
        }

        public override StateChange onStart(float curTime)
        {
            objSprite.logic<SpriteMoveLogic>(LogicGroup.Move).m_Frozen.bFrozen = true;
            PlayActive();
            SuffMVo suff = activeLogic.m_Suff;
            // Clearing the pending hit trigger stops the suffer state's break condition from
            // firing on a hit that arrived before death.
            suff.bTrigger = false;
            return base.onStart(curTime);
        }

        public override StateProc OnProcess(float curTime, float deltaTime, float tick)
        {
            // This runs every frame because the view may not exist yet at start. m_bPlay makes the
            // animation start only once.
            PlayActive();
            if (!activeLogic.m_Dead.bBreak)
            {
                return StateProc.Suspend;
            }
            return StateProc.End;
        }

        public override StateChange onEnd(float curTime)
        {
            m_bPlay = false;
            activeLogic.m_Dead.bBreak = false;
            activeLogic.m_Dead.bTrigger = false;
            if (objSprite.logic<SpriteMoveLogic>(LogicGroup.Move) != null)
            {
                objSprite.logic<SpriteMoveLogic>(LogicGroup.Move).m_Frozen.bFrozen = false;
            }
            return base.onEnd(curTime);
        }

        void PlayActive()
        {
            if (!m_bPlay && objSprite.m_view != null && null != objSprite.m_view.gameItem)
            {
                m_bPlay = true;
                objSprite.logic<SpriteViewLogic>(LogicGroup.View).StopActive();
                objSprite.logic<SpriteViewLogic>(LogicGroup.View).StartActive("death", 1, -1);
            }
        }
    }
}
