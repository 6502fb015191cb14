/*
 * Makes a sprite follow a host sprite. A state machine of idle, chase, navigate and blink states
 * compares the guard's distance to the host with m_fltDistance, and moves the guard by writing to
 * its move logic's shared data. Every state reads objHost and m_fltDistance through the logic, so
 * StartAIGuard must set them before any state runs. Idle accepts entry when the host's intBlock
 * equals NO_BLOCK; otherwise, the farther the guard falls behind, the more states accept entry.
 */
using UnityEngine;
using System.Collections.Generic;
using Game.Brivotra;

namespace Game.Brivotra
{
    /// <summary>
    /// 怪守护
    /// </summary>
    class SpiritAIGuardId
    {
        /// <summary>
        /// These ids serve both as state keys and as members of the id lists passed to
        /// RegisterState.
        /// </summary>
        public static int Idle = 1;
        public static int Chase = 2;
        public static int Navi = 3;
        public static int Blink = 4;
    }
    /// <summary>
    /// 守护逻辑状态机
    /// </summary>
    public class SpriteAIGuardLogic : SpriteStateLogic
    {
        public NxSpriteObj objHost;
        /// <summary>
        /// Follow distance. Chase, Navi and Blink accept entry beyond it plus 0, 2.5 and 5.5
        /// respectively.
        /// </summary>
        public float m_fltDistance;

        public SpriteAIGuardLogic()
        {
            this.intLogicName = 20;
        }

        /// <summary>
        /// Stores the host and distance, then calls the base start directly. The state
        /// registrations are in this class's OnStart, which this method does not call.
        /// </summary>
        public void StartAIGuard(NxSpriteObj hostObj, float fltDistance)
        {
            this.objHost = hostObj;
            this.m_fltDistance = fltDistance;
            base.OnStart();
        }
        /// <summary>
        /// Registers the four guard states. Idle is the only one passed true as its fifth argument,
        /// and every state passes Idle as its third argument.
        /// </summary>
        public override void OnStart()
        {
            // 外貌状态机配置
            RegisterState(SpiritAIGuardId.Idle, new AIGuardIdleState(), SpiritAIGuardId.Idle, new List<int>(){SpiritAIGuardId.Blink,SpiritAIGuardId.Chase
                                                                                                           }, true, false);
            RegisterState(SpiritAIGuardId.Chase, new AIGuardChaseState(), SpiritAIGuardId.Idle, new List<int>() { SpiritAIGuardId.Idle, SpiritAIGuardId.Blink, SpiritAIGuardId.Navi }, false, false);
            RegisterState(SpiritAIGuardId.Navi, new AIGuardNaviState(), SpiritAIGuardId.Idle, new List<int>() { SpiritAIGuardId.Idle, SpiritAIGuardId.Blink }, false, false);
            RegisterState(SpiritAIGuardId.Blink, new AIGuardBlinkState(), SpiritAIGuardId.Idle, new List<int>() { SpiritAIGuardId.Idle}, false, false);
        }
    }

    public class AIGuardBlinkState : BaseAIGuardState
    {
        public override bool BreakCondition(float curTime, IState toState)
        {
            // Blink has the widest threshold. Example: with m_fltDistance 3, a gap of 4 satisfies
            // Chase, a gap of 6 also satisfies Navi, and a gap of 9 satisfies all three.
            if (activeLogic.objHost.intBlock != (int)Game.MapInfo.BlockType.NO_BLOCK)
            {
                if ((objSprite.position - activeLogic.objHost.position).magnitude > (activeLogic.m_fltDistance + 5.5f))
                {
                    return true;
                }
            }
            return false;
        }

        public override StateChange onStart(float curTime)
        {
            // Blink snaps the guard onto the host's position and ends on the first process step.
            objSprite.position = activeLogic.objHost.position;
            return StateChange.Success;
        }
        public override StateProc OnProcess(float curTime, float deltaTime, float tick)
        {
            return StateProc.End;
        }
        public override void OnRender(float curTime, float tick)
        {

        }
        public override StateChange onEnd(float curTime)
        {
            return StateChange.Success;
        }

    }

    public class AIGuardChaseState : BaseAIGuardState
    {
        public override bool BreakCondition(float curTime, IState toState)
        {
            if (activeLogic.objHost.intBlock != (int)Game.MapInfo.BlockType.NO_BLOCK)
            {
                if ((objSprite.position - activeLogic.objHost.position).magnitude > (activeLogic.m_fltDistance))
                {
                    return true;
                }
            }
            return false;
        }

        public override StateChange onStart(float curTime)
        {
            MoveAMVo guardMove = objSprite.logic<SpriteMoveLogic>(LogicGroup.Move).m_Active;
            MoveAMVo hostMove = activeLogic.objHost.logic<SpriteMoveLogic>(LogicGroup.Move).m_Active;
            // The host's speed is copied once on entry, so later changes to it are not followed
            // during this chase.
            guardMove.fltPosSpeed = hostMove.fltPosSpeed;
            return StateChange.Success;
        }
        public override StateProc OnProcess(float curTime, float deltaTime, float tick)
        {
            float dis = (objSprite.position - activeLogic.objHost.position).magnitude;
            // Ends once the guard is within m_fltDistance, inclusive; Navi uses a strict
            // comparison instead.
            if (dis <= activeLogic.m_fltDistance)
            {
                return StateProc.End;
            }

            // On each process step, the host's current position is set as a direct, non-navigated
            // move target, and bTrigger is set again.
            MoveAMVo move = objSprite.logic<SpriteMoveLogic>(LogicGroup.Move).m_Active;
            move.posTarget = activeLogic.objHost.position;
            move.bNaviMove = false;
            move.cbOnArrive = null;
            move.bTrigger = true;
            return StateProc.Suspend;
        }
        public override void OnRender(float curTime, float tick)
        {

        }
        public override StateChange onEnd(float curTime)
        {
            return StateChange.Success;
        }
   
    }

    public class AIGuardIdleState : BaseAIGuardState
    {
        float m_fltIdeTime;
        float involeKeepTime;
        public override bool BreakCondition(float curTime, IState toState)
        {
            if (activeLogic.objHost.intBlock == (int)Game.MapInfo.BlockType.NO_BLOCK)
            {
                return true;
            }
            return false;
        }

        public override StateChange onStart(float curTime)
        {
            m_fltIdeTime = 0;
            involeKeepTime = 0;
            // Entering idle raises the move logic's idle trigger.
            objSprite.logic<SpriteMoveLogic>(LogicGroup.Move).m_Idle.bTrigger = true;
            return StateChange.Success;
        }
        public override StateProc OnProcess(float curTime, float deltaTime, float tick)
        {
            // 参与战斗
            if (objSprite.parentSprite != null)
            {
                SpriteInvolveLogic involLogic = (SpriteInvolveLogic)objSprite.parentSprite.logic<SpriteInvolveLogic>(LogicGroup.Involve);
                if (involLogic != null)
                {
                    if (SpiritInvolveId.Fight == involLogic.curStateId)
                    {
                        // Each step the parent spends in Fight refills involeKeepTime to 5. It
                        // then drains by tick, so attacks continue for up to 5 after the fight
                        // ends.
                        involeKeepTime = 5f;
                    }
                }
            }
            if (involeKeepTime > 0)
            {
                involeKeepTime -= tick;
            }
            m_fltIdeTime += tick;
            // An attack fires at most once per 3 of idle time while involeKeepTime is positive.
            // m_fltIdeTime keeps growing out of combat, so if more than 3 has passed since entry,
            // the first attack comes on the first step of a fight.
            if (3.0f < m_fltIdeTime && involeKeepTime > 0)
            {
                m_fltIdeTime = 0;
                if (objSprite.parentSprite != null)
                {
                    // Turns the guard to the parent's facing before playing the attack animation.
                    objSprite.header = objSprite.parentSprite.header;
                    objSprite.logic<SpriteViewLogic>(LogicGroup.View).StartActive("attack", 1.0f, -1);
                }
            }


            return StateProc.Suspend;
        }
        public override void OnRender(float curTime, float tick)
        {

        }
        public override StateChange onEnd(float curTime)
        {
            return StateChange.Success;
        }
    }

    public class AIGuardNaviState : BaseAIGuardState
    {
        float m_MinKeepTime;
        public override bool BreakCondition(float curTime, IState toState)
        {
            if (activeLogic.objHost.intBlock != (int)Game.MapInfo.BlockType.NO_BLOCK)
            {
                if ((objSprite.position - activeLogic.objHost.position).magnitude > (activeLogic.m_fltDistance + 2.5f))
                {
                    return true;
                }
            }
            return false;
        }

        public override StateChange onStart(float curTime)
        {
            MoveAMVo guardMove = objSprite.logic<SpriteMoveLogic>(LogicGroup.Move).m_Active;
            // Navigation runs at the host's speed plus 1 toward the host's position as captured on
            // entry; this target is not refreshed later.
            guardMove.fltPosSpeed = activeLogic.objHost.logic<SpriteMoveLogic>(LogicGroup.Move).m_Active.fltPosSpeed + 1;
            guardMove.posTarget = activeLogic.objHost.position; 
            guardMove.bNaviMove = true;
            guardMove.cbOnArrive = null;
            guardMove.bTrigger = true;
            return StateChange.Success;
        }
        public override StateProc OnProcess(float curTime, float deltaTime, float tick)
        {
            float dis = (objSprite.position - activeLogic.objHost.position).magnitude;
            // Ends when the guard is closer than m_fltDistance, or when the move logic is no
            // longer in Active.
            if (dis < activeLogic.m_fltDistance)
            {
                return StateProc.End;
            }
            if (SpiritMoveId.Active != objSprite.logic<SpriteMoveLogic>(LogicGroup.Move).curStateId)
            {
                return StateProc.End;
            }
            return StateProc.Suspend;
        }
        public override void OnRender(float curTime, float tick)
        {

        }
        public override StateChange onEnd(float curTime)
        {
            if (objSprite.logic<SpriteMoveLogic>(LogicGroup.Move) != null)
            {
                // On exit the idle trigger is raised again, as in the idle state's onStart.
                objSprite.logic<SpriteMoveLogic>(LogicGroup.Move).m_Idle.bTrigger = true;
            }
            return StateChange.Success;
        }
    }
}
